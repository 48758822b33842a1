/*
 * Applies requested settings to the photon emission camera through GenICam features on the MIL
 * digitizer g_milDigitizer_Pem, and starts, stops and services video capture on
 * g_milDigitizer_Vid. Each _Pem setter first asks GetFeatureStatus whether the feature can be
 * used. It then clamps the request to limits held in pPemGeni or to the bounds of a cached enum
 * list, writes it, and returns the value actually used through a ref parameter. The gain setters
 * first point GainSelector at an "All" entry, and the GigE stream setters first select stream
 * channel "0", so those selectors are always written before the feature that depends on them.
 * Video frames pass from MIL's grab thread to processFrame_Vid through shared flags and a GCHandle
 * to hook data.
 */
using System;
using Matrox.MatroxImagingLibrary;
using System.Runtime.InteropServices;
using System.Threading;
using Ixromex.nuUtility;
using Ixromex.npPemGeni;
using System.Threading.Tasks;
using System.Text;

//------------------------------------------------------------------------------
// Uses Geniclam functions to provide video and photon emission camera control.
//------------------------------------------------------------------------------

namespace Ixromex.nuGenicam
{
    internal static partial class uGenicam
    {
        // Photon emission camera - Set features ##############################
        public static void SetExposureTime_Pem(double valTry_, bool dispMsg_, ref double valSet_) // µs
        {
            // Clamps the request into pPemGeni.g_ExposureTimeMin..g_ExposureTimeMax and reports
            // the value used in valSet_: with limits 10..1000000, a request of 5 is written as 10
            // and a request of 2000000 as 1000000. GetAcqFrameRateMinMax_Pem runs only after the
            // write succeeds, so an exception in the write skips it.
            E_FeatureStatus featStatus = E_FeatureStatus.error;

            try
            {
                featStatus = GetFeatureStatus(g_milDigitizer_Pem, "ExposureTime", dispMsg_, dispMsg_, dispMsg_, false, dispMsg_);

                // Only the readableWritable and notReadableWritable statuses let the write go
                // ahead; any other status leaves the fixed fallback 1000 in valSet_ and writes
                // nothing to the camera.
                if (!(featStatus == E_FeatureStatus.notReadableWritable || featStatus == E_FeatureStatus.readableWritable))
                {
                    valSet_ = 1000;
                    return;
                }

                if (valTry_ < pPemGeni.g_ExposureTimeMin)
                {
                    valSet_ = pPemGeni.g_ExposureTimeMin;
                }
                else if (valTry_ > pPemGeni.g_ExposureTimeMax)
                {
                    valSet_ = pPemGeni.g_ExposureTimeMax;
                }
                else
                {
                    valSet_ = valTry_;
                }

                // If this write throws, the catch shows an error, but valSet_ already holds the
                // clamped value, so the caller sees a value the camera may not have taken.
                setFeatureValueDouble(g_milDigitizer_Pem, "ExposureTime", valSet_);
                GetAcqFrameRateMinMax_Pem(false);
            }
            catch (Exception)
            {
                uUtility.ShowErrorMessage("An error occurred while setting the exposure time.", "", "Set Photon Emission Camera Exposure Time", true);
            }
        }

        /// <summary>
        /// Searches the device's GainSelector enum entries for one named "AnalogAll" or "All" and,
        /// if one is found, writes the cached entry at that index from g_GainSelectorEnumList_Pem.
        /// It returns false only when the status check fails or an exception occurs. When the
        /// cached list is null or empty, or no entry matches, it returns true and writes nothing.
        /// The device entry index is reused to index the cached list, so both must list their
        /// entries in the same order.
        /// </summary>
        private static bool setGainSelectorToAll_Pem(bool dispMsg_)
        {
            E_FeatureStatus featStatus = E_FeatureStatus.error;

            int numEnum;
            int valEnumTemp;
            MIL_INT entryValBuffSize = 0;
            StringBuilder entryValTemp = null;
            int valAll = 0;
            string valTextTry = "";

            try
            {
                featStatus = GetFeatureStatus(g_milDigitizer_Pem, "GainSelector", true, dispMsg_, dispMsg_, false, dispMsg_);

                if (!(featStatus == E_FeatureStatus.notReadableWritable || featStatus == E_FeatureStatus.readableWritable))
                {
                    return false;
                }

                if (g_GainSelectorEnumList_Pem != null)
                {
                    numEnum = g_GainSelectorEnumList_Pem.Length;

                    if (numEnum > 0)
                    {
                        // -1 marks that no "All" entry has been found yet; if it is still -1 after
                        // the loop, GainSelector is left unchanged.
                        valAll = -1;
                        for (valEnumTemp = 0; valEnumTemp < numEnum; valEnumTemp++)
                        {
                            // Each entry is read in two steps. The first call gets the entry's
                            // text size through M_FEATURE_ENUM_ENTRY_BUF_SIZE plus the entry
                            // index. The second reads the text into a StringBuilder of that
                            // capacity through M_FEATURE_ENUM_ENTRY plus the same index.
                            MIL.MdigInquireFeature(g_milDigitizer_Pem, // Identifier of the device on which to perform the operation. 
                                MIL.M_FEATURE_ENUM_ENTRY_BUF_SIZE + valEnumTemp, // Operation(s) to perform!
                                "GainSelector", //Feature name (case sensitive)
                                MIL.M_TYPE_MIL_INT, // Specify the type of value to inquire
                                ref entryValBuffSize); // Variable where to store inquired information

                            entryValTemp = new StringBuilder((int)entryValBuffSize);

                            MIL.MdigInquireFeature(g_milDigitizer_Pem, // Identifier of the device on which to perform the operation. 
                                MIL.M_FEATURE_ENUM_ENTRY + valEnumTemp, // Operation(s) to perform!
                                "GainSelector", //Feature name (case sensitive)
                                MIL.M_TYPE_STRING, // Specify the type of value to inquire
                                entryValTemp); // Variable where to store inquired information

                            // The comparison is exact and case-sensitive, and the first match
                            // wins: with entries "AnalogAll" and "All" at indices 2 and 4, index 2
                            // is used.
                            if (entryValTemp.ToString() == "AnalogAll" || entryValTemp.ToString() == "All")
                            {
                                valAll = valEnumTemp;
                                break;
                            }
                        }

                        if (valAll != -1)
                        {
                            // Clamps the found index to the cached list's last element, so a
                            // device index past the end of the cached list selects the last cached
                            // entry instead of throwing.
                            if (valAll >= g_GainSelectorEnumList_Pem.Length)
                            {
                                valAll = g_GainSelectorEnumList_Pem.Length - 1;
                            }

                            valTextTry = g_GainSelectorEnumList_Pem[valAll].ToString();
                            setFeatureValueText(g_milDigitizer_Pem, "GainSelector", valTextTry);
                        }
                    }
                }

                return true;
            }
            catch (Exception)
            {
                uUtility.ShowErrorMessage("An error occurred while setting gain selector.", "", "Set Photon Emission Camera Gain Selector", true);
                return false;
            }
        }

        /// <summary>
        /// Sets GainAuto by index into g_GainAutoEnumList_Pem and returns the index actually used
        /// in valSet_, or -1 when the feature is unusable or the list is null or empty.
        /// GainSelector is moved to its "All" entry first, but that call's result is ignored, so
        /// GainAuto is written even if the selector could not be set.
        /// </summary>
        public static void SetGainAuto_Pem(int valTry_, bool dispMsg_, ref int valSet_)
        {
            E_FeatureStatus featStatus = E_FeatureStatus.error;

            string valTextTry = "";

            try
            {
                setGainSelectorToAll_Pem(false);
                featStatus = GetFeatureStatus(g_milDigitizer_Pem, "GainAuto", dispMsg_, dispMsg_, dispMsg_, false, dispMsg_);

                if (!(featStatus == E_FeatureStatus.notReadableWritable || featStatus == E_FeatureStatus.readableWritable))
                {
                    valSet_ = -1;
                    return;
                }

                if (g_GainAutoEnumList_Pem == null || g_GainAutoEnumList_Pem.Length == 0)
                {
                    valSet_ = -1;
                    return;
                }

                // Ensure the value is within bounds
                if (valTry_ < 0)
                {
                    valSet_ = 0;
                }
                else if (valTry_ >= g_GainAutoEnumList_Pem.Length)
                {
                    valSet_ = g_GainAutoEnumList_Pem.Length - 1;
                }
                else
                {
                    valSet_ = valTry_;
                }

                // Out-of-range indices are clamped rather than rejected: with a three-entry list,
                // -2 becomes 0 and 7 becomes 2, and the text of that entry is what gets written to
                // the camera.
                valTextTry = g_GainAutoEnumList_Pem[valSet_].ToString();

                setFeatureValueText(g_milDigitizer_Pem, "GainAuto", valTextTry);
            }
            catch (Exception)
            {
                uUtility.ShowErrorMessage("An error occurred while setting gain auto.", "", "Set Photon Emission Camera Gain Auto", true);
            }
        }

        /// <summary>
        /// Same pattern as the exposure setter but for Gain, clamped to
        /// pPemGeni.g_GainMin..g_GainMax, with 0 as the fallback when the feature cannot be used.
        /// GainSelector is set to "All" first so the write targets that selector; the boolean
        /// result of that call is not checked.
        /// </summary>
        public static void SetGain_Pem(double valTry_, bool dispMsg_, ref double valSet_)
        {
            E_FeatureStatus featStatus = E_FeatureStatus.error;

            try
            {
                setGainSelectorToAll_Pem(false);
                featStatus = GetFeatureStatus(g_milDigitizer_Pem, "Gain", dispMsg_, dispMsg_, dispMsg_, false, dispMsg_);

                if (!(featStatus == E_FeatureStatus.notReadableWritable || featStatus == E_FeatureStatus.readableWritable))
                {
                    valSet_ = 0;
                    return;
                }

                if (valTry_ < pPemGeni.g_GainMin)
                {
                    valSet_ = pPemGeni.g_GainMin;
                }
                else if (valTry_ > pPemGeni.g_GainMax)
                {
                    valSet_ = pPemGeni.g_GainMax;
                }
                else
                {
                    valSet_ = valTry_;
                }

                setFeatureValueDouble(g_milDigitizer_Pem, "Gain", valSet_);
            }
            catch (Exception)
            {
                uUtility.ShowErrorMessage("An error occurred while setting the gain.", "", "Set Photon Emission Camera Gain", true);
            }
        }

        /// <summary>
        /// DeviceLinkHeartbeatTimeout is written only after GevStreamChannelSelector is set to "0".
        /// If either the selector or the feature is unusable, valSet_ gets the fallback 5000000 and
        /// nothing is written; otherwise the request is clamped to
        /// pPemGeni.g_HeartbeatTimeoutMin..g_HeartbeatTimeoutMax.
        /// </summary>
        public static void SetHeartbeatTimeout_Pem(double valTry_, bool dispMsg_, ref double valSet_)
        {
            E_FeatureStatus featStatus = E_FeatureStatus.error;

            try
            {
                if (!setStreamChannelSelector_Pem("0", dispMsg_))
                {
                    valSet_ = 5000000;
                    return;
                }

                featStatus = GetFeatureStatus(g_milDigitizer_Pem, "DeviceLinkHeartbeatTimeout", dispMsg_, dispMsg_, dispMsg_, false, dispMsg_);

                if (!(featStatus == E_FeatureStatus.notReadableWritable || featStatus == E_FeatureStatus.readableWritable))
                {
                    valSet_ = 5000000;
                    return;
                }

                if (valTry_ < pPemGeni.g_HeartbeatTimeoutMin)
                {
                    valSet_ = pPemGeni.g_HeartbeatTimeoutMin;
                }
                else if (valTry_ > pPemGeni.g_HeartbeatTimeoutMax)
                {
                    valSet_ = pPemGeni.g_HeartbeatTimeoutMax;
                }
                else
                {
                    valSet_ = valTry_;
                }

                setFeatureValueDouble(g_milDigitizer_Pem, "DeviceLinkHeartbeatTimeout", valSet_);
            }
            catch (Exception)
            {
                uUtility.ShowErrorMessage("An error occurred while setting the heartbeat timeout.", "", "Set Photon Emission Camera Heartbeat Timeout", true);
            }
        }

        /// <summary>
        /// Sets GevSCPSPacketSize on stream channel "0". Returns true only after the value is
        /// written and the throughput limits are re-read. It returns false with the fallback 8000
        /// in valSet_ when the selector or feature is unusable, and false from the catch on an
        /// exception. With limits 576..9000, a request of 10000 is written as 9000.
        /// </summary>
        public static bool SetPacketSize_Pem(int valTry_, bool dispMsg_, ref int valSet_)
        {
            E_FeatureStatus featStatus = E_FeatureStatus.error;

            try
            {
                if (!setStreamChannelSelector_Pem("0", dispMsg_))
                {
                    valSet_ = 8000;
                    return false;
                }

                featStatus = GetFeatureStatus(g_milDigitizer_Pem, "GevSCPSPacketSize", dispMsg_, dispMsg_, dispMsg_, false, dispMsg_);

                if (!(featStatus == E_FeatureStatus.notReadableWritable || featStatus == E_FeatureStatus.readableWritable))
                {
                    valSet_ = 8000;
                    return false;
                }

                if (valTry_ < pPemGeni.g_PacketSizeMin)
                {
                    valSet_ = pPemGeni.g_PacketSizeMin;
                }
                else if (valTry_ > pPemGeni.g_PacketSizeMax)
                {
                    valSet_ = pPemGeni.g_PacketSizeMax;
                }
                else
                {
                    valSet_ = valTry_;
                }

                // Written as a long feature value; the clamped int is what goes to the camera and
                // what the caller gets back.
                setFeatureValueLong(g_milDigitizer_Pem, "GevSCPSPacketSize", valSet_);

                // Update the link throughput limit since it is dependent on the packet size.
                getDevLinkThroughLimMinMaxInc_Pem(false);

                return true;
            }
            catch (Exception)
            {
                uUtility.ShowErrorMessage("An error occurred while setting the packet size.", "", "Set Photon Emission Camera Packet Size", true);
                return false;
            }
        }

        /// <summary>
        /// Sets the GevSCPD packet delay on stream channel "0", clamped to
        /// pPemGeni.g_PacketDelayMin..g_PacketDelayMax. An unusable selector or feature leaves the
        /// fallback 500 in valSet_ and writes nothing.
        /// </summary>
        public static void SetPacketDelay_Pem(int valTry_, bool dispMsg_, ref int valSet_)
        {
            E_FeatureStatus featStatus = E_FeatureStatus.error;

            try
            {
                if (!setStreamChannelSelector_Pem("0", dispMsg_))
                {
                    valSet_ = 500;
                    return;
                }

                featStatus = GetFeatureStatus(g_milDigitizer_Pem, "GevSCPD", dispMsg_, dispMsg_, dispMsg_, false, dispMsg_);

                if (!(featStatus == E_FeatureStatus.notReadableWritable || featStatus == E_FeatureStatus.readableWritable))
                {
                    valSet_ = 500;
                    return;
                }

                if (valTry_ < pPemGeni.g_PacketDelayMin)
                {
                    valSet_ = pPemGeni.g_PacketDelayMin;
                }
                else if (valTry_ > pPemGeni.g_PacketDelayMax)
                {
                    valSet_ = pPemGeni.g_PacketDelayMax;
                }
                else
                {
                    valSet_ = valTry_;
                }

                setFeatureValueLong(g_milDigitizer_Pem, "GevSCPD", valSet_);
            }
            catch (Exception)
            {
                uUtility.ShowErrorMessage("An error occurred while setting the packet delay.", "", "Set Photon Emission Camera Packet Delay", true);
            }
        }

        /// <summary>
        /// Writes textVal_ to GevStreamChannelSelector and reports whether that worked, so the
        /// stream setters stop before touching a channel-specific feature. A failed status check
        /// returns false without a message from this method; a thrown exception shows an error
        /// message and also returns false.
        /// </summary>
        private static bool setStreamChannelSelector_Pem(string textVal_, bool dispMsg_)
        {
            E_FeatureStatus featStatus = E_FeatureStatus.error;

            try
            {
                featStatus = GetFeatureStatus(g_milDigitizer_Pem, "GevStreamChannelSelector", dispMsg_, dispMsg_, dispMsg_, false, dispMsg_);

                if (!(featStatus == E_FeatureStatus.notReadableWritable || featStatus == E_FeatureStatus.readableWritable))
                {
                    return false;
                }

                setFeatureValueText(g_milDigitizer_Pem, "GevStreamChannelSelector", textVal_);

                return true;
            }    
            catch (Exception)
            {
                uUtility.ShowErrorMessage("An error occurred while setting the stream channel selector.", "", "Set Photon Emission Camera Stream Channel Selector", true);
                return false;
            }
        }

        /// <summary>
        /// Sets DeviceLinkThroughputLimit to a value on the device's increment grid, between the
        /// minimum and a grid-aligned maximum. valSet_ receives the fallback 100000000 when the
        /// feature cannot be used. The limits and increment are re-read from the device before the
        /// request is snapped.
        /// </summary>
        public static void SetDevLinkThroughLim_Pem(int valTry_, bool dispMsg_, ref int valSet_)
        {
            E_FeatureStatus featStatus = E_FeatureStatus.error;

            int valRemToBeZero;
            int valRemToBeZeroMax;
            int valMaxAdj;

            try
            {
                featStatus = GetFeatureStatus(g_milDigitizer_Pem, "DeviceLinkThroughputLimit", dispMsg_, dispMsg_, dispMsg_, false, dispMsg_);

                if (!(featStatus == E_FeatureStatus.notReadableWritable || featStatus == E_FeatureStatus.readableWritable))
                {
                    valSet_ = 100000000;
                    return;
                }

                // Need to update the throughput limit limits since they are dependent on things like the packet size.
                getDevLinkThroughLimMinMaxInc_Pem(false);

                // Snaps the request down to the grid Min + k*Inc: with Min 1000, Inc 8 and a
                // request of 1013, the remainder is 5 and the request becomes 1008. Below Min, C#
                // gives a negative remainder, so 995 gives -5 and becomes 1000, which then passes
                // the lower bound. An increment of 0 makes % throw, which ends in the catch.
                valRemToBeZero = (valTry_ - pPemGeni.g_DevLinkThroughLimMin) % pPemGeni.g_DevLinkThroughLimInc;
                if (valRemToBeZero != 0)
                {
                    valTry_ = valTry_ - valRemToBeZero;  // This helps put the throughput limit into a zero-remainder-increment position.
                }

                // The maximum is snapped down the same way so the upper clamp also lands on the
                // grid: with Max 1100, the remainder 100 % 8 is 4, valMaxAdj is 1096, and a
                // request of 1200 is written as 1096.
                valRemToBeZeroMax = (pPemGeni.g_DevLinkThroughLimMax - pPemGeni.g_DevLinkThroughLimMin) % pPemGeni.g_DevLinkThroughLimInc;
                valMaxAdj = pPemGeni.g_DevLinkThroughLimMax - valRemToBeZeroMax; // Just for safety, in some cases the Max is not an exactly valid value.

                if (valTry_ < pPemGeni.g_DevLinkThroughLimMin)
                {
                    valSet_ = pPemGeni.g_DevLinkThroughLimMin;
                }
                else if (valTry_ > valMaxAdj)
                {
                    valSet_ = valMaxAdj;
                }
                else
                {
                    valSet_ = valTry_;
                }

                // As in the other setters, a failure here leaves the clamped value in valSet_ and
                // skips the later GetAcqFrameRateMinMax_Pem call.
                setFeatureValueLong(g_milDigitizer_Pem, "DeviceLinkThroughputLimit", valSet_);

                // Some features change with the device link throughput.
                GetAcqFrameRateMinMax_Pem(false);
            }
            catch (Exception)
            {
                uUtility.ShowErrorMessage("An error occurred while setting the device link throughput limit.", "", "Set Photon Emission Camera Device Link Throughput Limit", true);
            }
        }

        /// <summary>
        /// Selects a user set by index into g_UserSetSelectorEnumList_Pem, clamping the index to
        /// the list bounds and writing that entry's text. valSet_ is -1 when the feature is
        /// unusable or the list is null or empty. In GenICam, UserSetLoad and UserSetSave act on
        /// the set chosen by UserSetSelector, so this selection must come before those commands.
        /// </summary>
        public static void SetUserSetSelector_Pem(int valTry_, bool dispMsg_, ref int valSet_)
        {
            E_FeatureStatus featStatus = E_FeatureStatus.error;

            string valTextTry = "";

            try
            {
                featStatus = GetFeatureStatus(g_milDigitizer_Pem, "UserSetSelector", dispMsg_, dispMsg_, dispMsg_, false, dispMsg_);

                if (!(featStatus == E_FeatureStatus.notReadableWritable || featStatus == E_FeatureStatus.readableWritable))
                {
                    valSet_ = -1;
                    return;
                }

                if (g_UserSetSelectorEnumList_Pem == null || g_UserSetSelectorEnumList_Pem.Length == 0)
                {
                    valSet_ = -1;
                    return;
                }

                // Ensure the value is within bounds
                if (valTry_ < 0)
                {
                    valSet_ = 0;
                }
                else if (valTry_ >= g_UserSetSelectorEnumList_Pem.Length)
                {
                    valSet_ = g_UserSetSelectorEnumList_Pem.Length - 1;
                }
                else
                {
                    valSet_ = valTry_;
                }

                valTextTry = g_UserSetSelectorEnumList_Pem[valSet_].ToString();

                setFeatureValueText(g_milDigitizer_Pem, "UserSetSelector", valTextTry);
            }
            catch (Exception)
            {
                uUtility.ShowErrorMessage("An error occurred while setting the auto white balance.", "", "Set Photon Emission Camera User Set Selector", true);
            }
        }

        /// <summary>
        /// Same index-clamping pattern for UserSetDefault, using g_UserSetDefaultEnumList_Pem: with
        /// four entries, a request of 9 writes index 3 and a request of -1 writes index 0; -1 comes
        /// back only when the feature or list cannot be used.
        /// </summary>
        public static void SetUserSetDefault_Pem(int valTry_, bool dispMsg_, ref int valSet_)
        {
            E_FeatureStatus featStatus = E_FeatureStatus.error;

            string valTextTry = "";

            try
            {
                featStatus = GetFeatureStatus(g_milDigitizer_Pem, "UserSetDefault", dispMsg_, dispMsg_, dispMsg_, false, dispMsg_);

                if (!(featStatus == E_FeatureStatus.notReadableWritable || featStatus == E_FeatureStatus.readableWritable))
                {
                    valSet_ = -1;
                    return;
                }

                if (g_UserSetDefaultEnumList_Pem == null || g_UserSetDefaultEnumList_Pem.Length == 0)
                {
                    valSet_ = -1;
                    return;
                }

                // Ensure the value is within bounds
                if (valTry_ < 0)
                {
                    valSet_ = 0;
                }
                else if (valTry_ >= g_UserSetDefaultEnumList_Pem.Length)
                {
                    valSet_ = g_UserSetDefaultEnumList_Pem.Length - 1;
                }
                else
                {
                    valSet_ = valTry_;
                }

                valTextTry = g_UserSetDefaultEnumList_Pem[valSet_].ToString();

                setFeatureValueText(g_milDigitizer_Pem, "UserSetDefault", valTextTry);
            }
            catch (Exception)
            {
                uUtility.ShowErrorMessage("An error occurred while setting the auto white balance.", "", "Set Photon Emission Camera User Set Default", true);
            }
        }

        /// <summary>
        /// Executes the UserSetLoad command on the device but refuses while the camera is grabbing.
        /// Before executing, it needs a usable feature status, a non-empty user-set selector list
        /// and a pPemGeni.g_UserSetSelector index inside that list; any failed check returns
        /// without a message. The stored index is only range-checked and is not passed to the
        /// command.
        /// </summary>
        public static void UserSetLoad_Pem()
        {
            E_FeatureStatus featStatus = E_FeatureStatus.error;

            try
            {
                // The grabbing check applies only when g_FLoaded is set and the camera is present;
                // otherwise the method goes straight on to the feature checks.
                if (pPemGeni.g_FLoaded && IsCameraPresent_Pem() && IsGrabbing_Pem())
                {
                    uUtility.ShowInfoMessage("The user set cannot be loaded while capturing images.", "Photon Emission Camera Load User Set");
                    return;
                }

                featStatus = GetFeatureStatus(g_milDigitizer_Pem, "UserSetLoad", true, true, true, false, true);

                if (!(featStatus == E_FeatureStatus.notReadableWritable || featStatus == E_FeatureStatus.readableWritable))
                {
                    return;
                }

                if (g_UserSetSelectorEnumList_Pem == null || g_UserSetSelectorEnumList_Pem.Length == 0)
                {
                    return;
                }

                if (pPemGeni.g_UserSetSelector < 0)
                {
                    return;
                }

                if (pPemGeni.g_UserSetSelector >= g_UserSetSelectorEnumList_Pem.Length)
                {
                    return;
                }

                // The command runs only with a non-null digitizer, and the success message appears
                // only when MdigControlFeature returns without throwing.
                if (g_milDigitizer_Pem != MIL.M_NULL)
                {
                    MIL.MdigControlFeature(g_milDigitizer_Pem,
                        MIL.M_FEATURE_EXECUTE, //type of operation.
                        "UserSetLoad", // name of the feature.
                        MIL.M_DEFAULT,
                        MIL.M_NULL); // value for the specified operation.

                    uUtility.ShowInfoMessage("The user set was loaded successfully.", "Photon Emission Camera Load User Set");
                }
            }
            catch (Exception)
            {
                uUtility.ShowErrorMessage("An error occurred while loading the user set.", "", "Photon Emission Camera Load User Set", true);
            }
        }

        /// <summary>
        /// Mirror of UserSetLoad_Pem for the UserSetSave command. It makes the same grabbing,
        /// status, list and index checks, returns without a message when any of them fails, and
        /// shows a success message only after the execute call returns.
        /// </summary>
        public static void UserSetSave_Pem()
        {
            E_FeatureStatus featStatus = E_FeatureStatus.error;

            try
            {
                if (pPemGeni.g_FLoaded && IsCameraPresent_Pem() && IsGrabbing_Pem())
                {
                    uUtility.ShowInfoMessage("The user set cannot be saved while capturing images.", "Photon Emission Camera Save User Set");
                    return;
                }

                featStatus = GetFeatureStatus(g_milDigitizer_Pem, "UserSetSave", true, true, true, false, true);

                if (!(featStatus == E_FeatureStatus.notReadableWritable || featStatus == E_FeatureStatus.readableWritable))
                {
                    return;
                }

                if (g_UserSetSelectorEnumList_Pem == null || g_UserSetSelectorEnumList_Pem.Length == 0)
                {
                    return;
                }

                if (pPemGeni.g_UserSetSelector < 0)
                {
                    return;
                }

                if (pPemGeni.g_UserSetSelector >= g_UserSetSelectorEnumList_Pem.Length)
                {
                    return;
                }

                if (g_milDigitizer_Pem != MIL.M_NULL)
                {
                    MIL.MdigControlFeature(g_milDigitizer_Pem,
                        MIL.M_FEATURE_EXECUTE, //type of operation.
                        "UserSetSave", // name of the feature.
                        MIL.M_DEFAULT,
                        MIL.M_NULL); // value for the specified operation.

                    uUtility.ShowInfoMessage("The user set was saved successfully.", "Photon Emission Camera Save User Set");
                }
            }
            catch (Exception)
            {
                uUtility.ShowErrorMessage("An error occurred while saving the user set.", "", "Photon Emission Camera Save User Set", true);
            }
        }

        // Video camera - Start, Stop & hook function

        private static void startGrab_Vid()
        {
            // Fills in the hook data's digitizer and raw-image buffer before starting, because
            // imageGrabbed_GrabThread_Vid copies every grabbed frame into milRawImage, read from
            // the object behind the handle passed here. Processing starts only when the camera is
            // present and not already grabbing. A call while grabbing changes nothing except those
            // two hook data fields.
            try
            {
                p_UserHookData_Vid.milDigitizer = g_milDigitizer_Vid; // Will be needed in ImageGrabbed()
                p_UserHookData_Vid.milRawImage = p_milRawGrab_Vid; // This will be the buffer that the camera puts raw unprocessed grab image data into during capture.

                if (IsCameraPresent_Vid() && !IsGrabbing_Vid())
                {
                    // With M_START and M_ASYNCHRONOUS, MdigProcess returns at once. The digitizer
                    // then fills the buffers in p_milGrabBufferList_Vid in turn and calls
                    // p_ProcessingFunctionPtr_Vid for each frame, passing the handle as the hook
                    // data pointer.
                    MIL.MdigProcess(g_milDigitizer_Vid, p_milGrabBufferList_Vid, p_milGrabBufferList_Vid.Length,
                      MIL.M_START, MIL.M_ASYNCHRONOUS, p_ProcessingFunctionPtr_Vid, GCHandle.ToIntPtr(p_hUserData_Vid));
                }
            }
            catch (Exception err)
            {
                uUtility.ShowErrorMessage("An error occurred while starting video capture.", "\r\n\n" + err.Message, "Start Video Camera Capture", true);
            }
        }

        /// <summary>
        /// Runs the stop on a new thread that a thread-pool work item starts and then joins. The
        /// caller returns at once and does not wait for the stop to finish; only the pool thread
        /// blocks, until stopProcess_Vid returns.
        /// </summary>
        private static void stopGrab_Vid()
        {
            // Following method 1 of page 68 at:
            // https://www.matrox.com/imaging/manuals/mil/MIL_Cameralink_Processing_User_Guide.pdf

            System.Threading.Thread myThread = new System.Threading.Thread(stopProcess_Vid);

            System.Threading.ThreadPool.QueueUserWorkItem((object e) =>
            {
                myThread.Start();
                myThread.Join();
            });
        }

        /// <summary>
        /// Clears both processing flags, then stops MdigProcess, waiting for the stop to complete.
        /// It passes the same buffer list, processing function pointer and handle expressions that
        /// startGrab_Vid uses.
        /// </summary>
        private static void stopProcess_Vid()
        {
            try
            {
                p_GrabBeingProcessed_Vid = false;
                p_FrameBeingProcessed_Vid = false;

                MIL.MdigProcess(g_milDigitizer_Vid, p_milGrabBufferList_Vid, p_milGrabBufferList_Vid.Length,
                  MIL.M_STOP, MIL.M_DEFAULT, p_ProcessingFunctionPtr_Vid, GCHandle.ToIntPtr(p_hUserData_Vid)); // M_STOP, M_DEFAULT. Tell the camera to stop and for the stop command to complete before moving on.
            }
            catch (Exception err)
            {
                uUtility.ShowErrorMessage("An error occurred while stopping image acquisition.", "\r\n\n" + err.Message, "Stop Capturing Images", true);
            }
        }

        //Hook function called by the digitizer once an image is grabbed. We will copy the grabbed image from the digitizer image buffer
        //into our raw grab local buffer. This function executes in the context of the grab thread and it is meant to complete
        //as fast as possible.
        // hookType_ is usually M_GRAB_FRAME_END.
        private static MIL_INT imageGrabbed_GrabThread_Vid(MIL_INT hookType_, MIL_ID hookId_, IntPtr hookDataPtr_)
        {
            // Runs on MIL's grab thread for each grabbed frame. It copies the modified grab buffer
            // into the raw image buffer, then queues processFrame_Vid on the thread pool so the
            // grab thread returns quickly. p_GrabBeingProcessed_Vid blocks a second entry while
            // one is in progress; once set, it is cleared on every exit path, including
            // exceptions, and the method always returns 0.
            MIL_ID milModifiedBufferId = MIL.M_NULL;

            try
            {
                //Re-entrance check for our hook function...
                if (p_GrabBeingProcessed_Vid)
                {
                    return 0;
                }
                p_GrabBeingProcessed_Vid = true;

                //To protect ourselves from grab frame arriving too late after MdigHalt() has been issued on the main thread.
                if (IsGrabbing_Vid())
                {
                    //Get the data that we passed from the hook function registration.
                    IntPtr voidPtr = IntPtr.Zero;
                    // A zero hookDataPtr_ skips the copy and the processing, since there is no
                    // handle to recover the hook data from.
                    if (!voidPtr.Equals(hookDataPtr_))
                    {
                        GCHandle h = GCHandle.FromIntPtr(hookDataPtr_);
                        hookDataStruct MyHookData = h.Target as hookDataStruct;

                        //Get the MIL_ID of the grabbed buffer.
                        MIL.MdigGetHookInfo(hookId_, MIL.M_MODIFIED_BUFFER + MIL.M_BUFFER_ID, ref milModifiedBufferId);

                        //Copy the digitizer grab buffer into the raw color image buffer.
                        MIL.MbufCopy(milModifiedBufferId, MyHookData.milRawImage);

                        // IsGrabbing_Vid is checked again after the copy, so processFrame_Vid is
                        // not queued for a frame copied after grabbing stopped. The queued task
                        // runs on the thread pool after this hook returns or while it returns.
                        if (IsGrabbing_Vid())
                        {
                            System.Threading.Tasks.Task.Run(() =>
                            {
                                processFrame_Vid();
                            });

                            // The flag is cleared before the queued task finishes, so the next
                            // frame can be copied into milRawImage while processFrame_Vid may
                            // still be working on the previous one.
                            p_GrabBeingProcessed_Vid = false;
                        }
                    }
                }

                p_GrabBeingProcessed_Vid = false;
                return 0;
            }
            catch (Exception)
            {
                p_GrabBeingProcessed_Vid = false;
                return 0;
            }
        }
    }
}
