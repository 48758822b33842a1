/*
 * Writes camera settings through Matrox digitizer feature calls: one group drives the video camera
 * through g_milDigitizer_Vid, the other the photon emission camera through g_milDigitizer_Pem.
 * Nearly every setter runs the same path: GetFeatureStatus decides whether the feature can be
 * used, valTry_ is turned into a value the camera accepts (an index clamped into an enum list, a
 * number clamped to cached limits, or snapped down onto an increment grid), that value is reported
 * through valSet_, and then it is written. Limits live as shared state in pVidGeni and pPemGeni;
 * some setters refresh them before clamping, and several re-read a dependent feature's range after
 * writing, such as width and OffsetX or packet size and throughput limit. Exceptions never reach
 * the caller; each is caught and shown as an error dialog. Loading and saving a user set is
 * refused while the video camera is grabbing.
 */
using System;
using System.Windows.Forms;
using Matrox.MatroxImagingLibrary;
using Ixromex.nuUtility;
using Ixromex.npVidGeni;
using Ixromex.npVidUi;
using Ixromex.npPemGeni;

namespace Ixromex.nuGenicam
{
    static partial class uGenicam
    {
        //----------------------------------------------------------------------
        //video camera -- set image properties
        //----------------------------------------------------------------------
        public static void SetGainAuto_Vid(int valTry_, bool dispMsg_, ref int valSet_)
        {
            // Turns valTry_, an index into g_GainAutoEnumList_Vid, into the text of that entry and
            // writes it to GainAuto; valSet_ returns the index actually used, or -1 when nothing
            // was applied.
            E_FeatureStatus _status = E_FeatureStatus.error;
            string _text = "";

            try
            {
                // In GenICam, GainAuto and Gain are selected features, so the gain selector is set
                // first and both the status check and the write below act on the selected gain.
                setGainSelectorToAll_Vid(false);

                // In this method dispMsg_ is only forwarded to GetFeatureStatus, filling five of
                // its flags with the remaining one fixed at false.
                _status = GetFeatureStatus(g_milDigitizer_Vid, "GainAuto", dispMsg_, dispMsg_, dispMsg_, false, dispMsg_);
                // Only the notReadableWritable and readableWritable statuses let a setter go on;
                // every other status returns a fixed fallback in valSet_ without writing anything.
                // Each method below repeats this test.
                if (_status != E_FeatureStatus.notReadableWritable && _status != E_FeatureStatus.readableWritable)
                {
                    valSet_ = -1;
                    return;
                }

                // An unfilled or empty list gives the same -1 as an unusable feature, so callers
                // cannot tell the two cases apart from valSet_.
                if (g_GainAutoEnumList_Vid == null || g_GainAutoEnumList_Vid.Length == 0)
                {
                    valSet_ = -1;
                    return;
                }

                // Clamps the index into the list: with three entries, valTry_ -4 gives 0 and
                // valTry_ 5 gives 2, so an out-of-range request selects the nearest end instead of
                // failing.
                if (valTry_ < 0)
                    valSet_ = 0;
                else if (valTry_ >= g_GainAutoEnumList_Vid.Length)
                    valSet_ = g_GainAutoEnumList_Vid.Length - 1;
                else
                    valSet_ = valTry_;

                // The entry's ToString() text is what the camera receives; valSet_ keeps the
                // index, not the text.
                _text = g_GainAutoEnumList_Vid[valSet_].ToString();
                setFeatureValueText(g_milDigitizer_Vid, "GainAuto", _text);
            }
            catch (System.Exception)
            {
                // Every step's exceptions, including the feature calls, end here; the dialog
                // appears whatever dispMsg_ is, and valSet_ may already hold the clamped value if
                // the write itself threw.
                uUtility.ShowErrorMessage("An error occurred while setting gain auto.", "", "Set Video Camera Gain Auto", true);
            }
        }

        public static void SetGain_Vid(double valTry_, bool dispMsg_, ref double valSet_)
        {
            E_FeatureStatus _status = E_FeatureStatus.error;

            try
            {
                // Same selector step as in SetGainAuto_Vid, needed before Gain is checked or
                // written.
                setGainSelectorToAll_Vid(false);

                _status = GetFeatureStatus(g_milDigitizer_Vid, "Gain", dispMsg_, dispMsg_, dispMsg_, false, dispMsg_);
                if (_status != E_FeatureStatus.notReadableWritable && _status != E_FeatureStatus.readableWritable)
                {
                    valSet_ = 0;
                    return;
                }

                // Clamps to pVidGeni.g_GainMin and g_GainMax as they are currently cached, without
                // re-reading them from the camera: with cached limits 0 and 24, a request of 30
                // writes 24.
                if (valTry_ < pVidGeni.g_GainMin)
                    valSet_ = pVidGeni.g_GainMin;
                else if (valTry_ > pVidGeni.g_GainMax)
                    valSet_ = pVidGeni.g_GainMax;
                else
                    valSet_ = valTry_;

                setFeatureValueDouble(g_milDigitizer_Vid, "Gain", valSet_);
            }
            catch (System.Exception)
            {
                uUtility.ShowErrorMessage("An error occurred while setting the gain.", "", "Set Video Camera Gain", true);
            }
        }
        
        public static void SetHeartbeatTimeout_Vid(double valTry_, bool dispMsg_, ref double valSet_)
        {
            E_FeatureStatus _status = E_FeatureStatus.error;

            try
            {
                // DeviceLinkHeartbeatTimeout is checked and written only after
                // GevStreamChannelSelector is set to channel "0"; if the selector cannot be set,
                // the method stops with its fallback before touching the timeout feature.
                if (!setStreamChannelSelector_Vid("0", dispMsg_))
                {
                    valSet_ = 5000000;
                    return;
                }

                _status = GetFeatureStatus(g_milDigitizer_Vid, "DeviceLinkHeartbeatTimeout", dispMsg_, dispMsg_, dispMsg_, false, dispMsg_);
                if (_status != E_FeatureStatus.notReadableWritable && _status != E_FeatureStatus.readableWritable)
                {
                    valSet_ = 5000000;
                    return;
                }

                // Clamped to the cached pVidGeni heartbeat limits, which this method does not
                // refresh.
                if (valTry_ < pVidGeni.g_HeartbeatTimeoutMin)
                    valSet_ = pVidGeni.g_HeartbeatTimeoutMin;
                else if (valTry_ > pVidGeni.g_HeartbeatTimeoutMax)
                    valSet_ = pVidGeni.g_HeartbeatTimeoutMax;
                else
                    valSet_ = valTry_;

                setFeatureValueDouble(g_milDigitizer_Vid, "DeviceLinkHeartbeatTimeout", valSet_);
            }
            catch (System.Exception)
            {
                uUtility.ShowErrorMessage("An error occurred while setting the heartbeat timeout.", "", "Set Video Camera Heartbeat Timeout", true);
            }
        }

        /// <summary>
        /// Unlike the other setters this one returns a result: true only after the packet size was
        /// written and the throughput-limit range re-read, false after a failed selector, an
        /// unusable status or any exception.
        /// </summary>
        public static bool SetPacketSize_Vid(int valTry_, bool dispMsg_, ref int valSet_)
        {
            E_FeatureStatus _status = E_FeatureStatus.error;

            try
            {
                // GevSCPSPacketSize is a per-stream-channel feature in GigE Vision, so channel "0"
                // is selected first; a failed selection returns false with the fallback in
                // valSet_.
                if (!setStreamChannelSelector_Vid("0", dispMsg_))
                {
                    valSet_ = 8000;
                    return false;
                }

                _status = GetFeatureStatus(g_milDigitizer_Vid, "GevSCPSPacketSize", dispMsg_, dispMsg_, dispMsg_, false, dispMsg_);
                if (_status != E_FeatureStatus.notReadableWritable && _status != E_FeatureStatus.readableWritable)
                {
                    valSet_ = 8000;
                    return false;
                }

                // Clamped to the cached pVidGeni packet-size limits; no increment snapping is done
                // here, unlike the throughput limit.
                if (valTry_ < pVidGeni.g_PacketSizeMin)
                    valSet_ = pVidGeni.g_PacketSizeMin;
                else if (valTry_ > pVidGeni.g_PacketSizeMax)
                    valSet_ = pVidGeni.g_PacketSizeMax;
                else
                    valSet_ = valTry_;

                setFeatureValueLong(g_milDigitizer_Vid, "GevSCPSPacketSize", valSet_);
                // Re-reads the throughput-limit range with the same helper
                // SetDevLinkThroughLim_Vid calls, so the cached range is current after the packet
                // size changes.
                getDevLinkThroughLimMinMaxInc_Vid(false);

                return true;
            }
            catch (System.Exception)
            {
                uUtility.ShowErrorMessage("An error occurred while setting the packet size.", "", "Set Video Camera Packet Size", true);
                return false;
            }
        }

        public static void SetPacketDelay_Vid(int valTry_, bool dispMsg_, ref int valSet_)
        {
            E_FeatureStatus _status = E_FeatureStatus.error;

            try
            {
                // GevSCPD is also selected per stream channel, so channel "0" is set before the
                // status check.
                if (!setStreamChannelSelector_Vid("0", dispMsg_))
                {
                    valSet_ = 500;
                    return;
                }

                _status = GetFeatureStatus(g_milDigitizer_Vid, "GevSCPD", dispMsg_, dispMsg_, dispMsg_, false, dispMsg_);
                if (_status != E_FeatureStatus.notReadableWritable && _status != E_FeatureStatus.readableWritable)
                {
                    valSet_ = 500;
                    return;
                }

                // Clamped to the cached pVidGeni packet-delay limits, not refreshed here.
                if (valTry_ < pVidGeni.g_PacketDelayMin)
                    valSet_ = pVidGeni.g_PacketDelayMin;
                else if (valTry_ > pVidGeni.g_PacketDelayMax)
                    valSet_ = pVidGeni.g_PacketDelayMax;
                else
                    valSet_ = valTry_;

                setFeatureValueLong(g_milDigitizer_Vid, "GevSCPD", valSet_);
            }
            catch (System.Exception)
            {
                uUtility.ShowErrorMessage("An error occurred while setting the packet delay.", "", "Set Video Camera Packet Delay", true);
            }
        }

        /// <summary>
        /// Shared by the heartbeat, packet size and packet delay setters: writes textVal_ to
        /// GevStreamChannelSelector and returns true only once that write has run; false from an
        /// unusable status or an exception tells the caller to stop and apply its fallback.
        /// </summary>
        static bool setStreamChannelSelector_Vid(string textVal_, bool dispMsg_)
        {
            E_FeatureStatus _status = E_FeatureStatus.error;

            try
            {
                _status = GetFeatureStatus(g_milDigitizer_Vid, "GevStreamChannelSelector", dispMsg_, dispMsg_, dispMsg_, false, dispMsg_);
                if (_status != E_FeatureStatus.notReadableWritable && _status != E_FeatureStatus.readableWritable)
                {
                    return false;
                }

                setFeatureValueText(g_milDigitizer_Vid, "GevStreamChannelSelector", textVal_);
                return true;
            }
            catch (System.Exception)
            {
                // The dialog shows even when dispMsg_ is false; the caller then sees false and
                // returns normally rather than reaching its own catch.
                uUtility.ShowErrorMessage("An error occurred while setting the stream channel selector.", "", "Set Video Stread Channel Selector", true);
                return false;
            }
        }

        public static void SetDevLinkThroughLim_Vid(int valTry_, bool dispMsg_, ref int valSet_)
        {
            E_FeatureStatus _status = E_FeatureStatus.error;
            int _rem = 0;
            int _rem2 = 0;
            int _max = 0;

            try
            {
                // Fallback when the feature is unusable is a fixed value in valSet_; nothing is
                // written and no limits are re-read.
                _status = GetFeatureStatus(g_milDigitizer_Vid, "DeviceLinkThroughputLimit", dispMsg_, dispMsg_, dispMsg_, false, dispMsg_);
                if (_status != E_FeatureStatus.notReadableWritable && _status != E_FeatureStatus.readableWritable)
                {
                    valSet_ = 100000000;
                    return;
                }

                // The range is re-read before snapping so the grid uses the camera's current
                // minimum, maximum and increment; an increment of zero makes the modulo below
                // throw DivideByZeroException, which lands in the catch.
                getDevLinkThroughLimMinMaxInc_Vid(false);

                // Snaps the request down onto the grid that starts at the minimum: with minimum
                // 1000 and increment 100, 12345 leaves remainder 45 and becomes 12300. C# % keeps
                // the sign of the dividend, so a request below the minimum is moved up instead,
                // and the clamp below settles it.
                _rem = (valTry_ - pVidGeni.g_DevLinkThroughLimMin) % pVidGeni.g_DevLinkThroughLimInc;
                if (_rem != 0) valTry_ = valTry_ - _rem;

                // The highest grid point can sit below the reported maximum: with maximum 10050
                // the remainder is 9050 % 100 = 50, so _max is 10000 and the 12300 above is
                // written as 10000.
                _rem2 = (pVidGeni.g_DevLinkThroughLimMax - pVidGeni.g_DevLinkThroughLimMin) % pVidGeni.g_DevLinkThroughLimInc;
                _max = pVidGeni.g_DevLinkThroughLimMax - _rem2;

                if (valTry_ < pVidGeni.g_DevLinkThroughLimMin)
                    valSet_ = pVidGeni.g_DevLinkThroughLimMin;
                else if (valTry_ > _max)
                    valSet_ = _max;
                else
                    valSet_ = valTry_;

                setFeatureValueLong(g_milDigitizer_Vid, "DeviceLinkThroughputLimit", valSet_);
                // Frame-rate limits are re-read from the camera once the new throughput limit is
                // in place.
                GetAcqFrameRateMinMax_Vid(false);
            }
            catch (System.Exception)
            {
                uUtility.ShowErrorMessage("An error occurred while setting the device link throughput limit.", "", "Set Video Camera Device Link Throughput Limit", true);
            }
        }

        public static void SetUserSetSelector_Vid(int valTry_, bool dispMsg_, ref int valSet_)
        {
            // Same index-clamping pattern as SetGainAuto_Vid, applied to
            // g_UserSetSelectorEnumList_Vid; valSet_ is -1 when nothing was written.
            E_FeatureStatus _status = E_FeatureStatus.error;
            string _text = "";

            try
            {
                _status = GetFeatureStatus(g_milDigitizer_Vid, "UserSetSelector", dispMsg_, dispMsg_, dispMsg_, false, dispMsg_);
                if (_status != E_FeatureStatus.notReadableWritable && _status != E_FeatureStatus.readableWritable)
                {
                    valSet_ = -1;
                    return;
                }

                if (g_UserSetSelectorEnumList_Vid == null || g_UserSetSelectorEnumList_Vid.Length == 0)
                {
                    valSet_ = -1;
                    return;
                }

                if (valTry_ < 0)
                    valSet_ = 0;
                else if (valTry_ >= g_UserSetSelectorEnumList_Vid.Length)
                    valSet_ = g_UserSetSelectorEnumList_Vid.Length - 1;
                else
                    valSet_ = valTry_;

                // The chosen entry's text becomes the camera's UserSetSelector, the set that
                // UserSetLoad_Vid and UserSetSave_Vid then act on.
                _text = g_UserSetSelectorEnumList_Vid[valSet_].ToString();
                setFeatureValueText(g_milDigitizer_Vid, "UserSetSelector", _text);
            }
            catch (System.Exception)
            {
                uUtility.ShowErrorMessage("An error occurred while setting the user set selector.", "", "Set Video Camera User Set Selector", true);
            }
        }

        public static void SetUserSetDefault_Vid(int valTry_, bool dispMsg_, ref int valSet_)
        {
            // Same index-clamping pattern over g_UserSetDefaultEnumList_Vid; valSet_ is -1 when
            // the feature or the list is unusable.
            E_FeatureStatus _status = E_FeatureStatus.error;
            string _text = "";

            try
            {
                _status = GetFeatureStatus(g_milDigitizer_Vid, "UserSetDefault", dispMsg_, dispMsg_, dispMsg_, false, dispMsg_);
                if (_status != E_FeatureStatus.notReadableWritable && _status != E_FeatureStatus.readableWritable)
                {
                    valSet_ = -1;
                    return;
                }

                if (g_UserSetDefaultEnumList_Vid == null || g_UserSetDefaultEnumList_Vid.Length == 0)
                {
                    valSet_ = -1;
                    return;
                }

                if (valTry_ < 0)
                    valSet_ = 0;
                else if (valTry_ >= g_UserSetDefaultEnumList_Vid.Length)
                    valSet_ = g_UserSetDefaultEnumList_Vid.Length - 1;
                else
                    valSet_ = valTry_;

                // Only the UserSetDefault feature is written here; no set is loaded or saved by
                // this method.
                _text = g_UserSetDefaultEnumList_Vid[valSet_].ToString();
                setFeatureValueText(g_milDigitizer_Vid, "UserSetDefault", _text);
            }
            catch (System.Exception)
            {
                uUtility.ShowErrorMessage("An error occurred while setting the user set default.", "", "Set Video Camera User Set Default", true);
            }
        }

        public static void UserSetLoad_Vid()
        {
            E_FeatureStatus _status = E_FeatureStatus.error;

            try
            {
                // Loading is refused only when all three hold together: pVidUi.g_FLoaded is set,
                // the camera is present and a grab is running.
                if (pVidUi.g_FLoaded && IsCameraPresent_Vid() && IsGrabbing_Vid())
                {
                    uUtility.ShowInfoMessage("The user set cannot be loaded while capturing video images.", "Video Camera Load User Set");
                    return;
                }

                // Every flag is true here, since this command takes no dispMsg_ parameter.
                _status = GetFeatureStatus(g_milDigitizer_Vid, "UserSetLoad", true, true, true, false, true);
                if (_status != E_FeatureStatus.notReadableWritable && _status != E_FeatureStatus.readableWritable)
                {
                    return;
                }

                // The selector list and pVidGeni.g_UserSetSelector must be filled and in range
                // before the command runs, but the index is not written here; the camera loads
                // whichever UserSetSelector value it currently holds.
                if (g_UserSetSelectorEnumList_Vid == null || g_UserSetSelectorEnumList_Vid.Length == 0)
                {
                    return;
                }

                if (pVidGeni.g_UserSetSelector < 0)
                {
                    return;
                }

                if (pVidGeni.g_UserSetSelector >= g_UserSetSelectorEnumList_Vid.Length)
                {
                    return;
                }

                // The command is issued through MdigControlFeature directly rather than the
                // setFeatureValue helpers, and only when a digitizer is allocated; with M_NULL the
                // method returns silently.
                if (g_milDigitizer_Vid != MIL.M_NULL)
                {
                    MIL.MdigControlFeature(g_milDigitizer_Vid, (MIL_INT)16515072L, "UserSetLoad", (MIL_INT)268435456L, (IntPtr)MIL.M_NULL);
                    uUtility.ShowInfoMessage("The user set was loaded successfully.", "Video Camera Load User Set");
                }
            }
            catch (System.Exception)
            {
                uUtility.ShowErrorMessage("An error occurred while loading the user set.", "", "Video Camera Load User Set", true);
            }
        }

        public static void UserSetSave_Vid()
        {
            E_FeatureStatus _status = E_FeatureStatus.error;

            try
            {
                // Saving is refused under the same three-part condition shape as UserSetLoad_Vid,
                // here gated by pVidGeni.g_FLoaded.
                if (pVidGeni.g_FLoaded && IsCameraPresent_Vid() && IsGrabbing_Vid())
                {
                    uUtility.ShowInfoMessage("The user set cannot be saved while capturing video images.", "Video Camera Save User Set");
                    return;
                }

                _status = GetFeatureStatus(g_milDigitizer_Vid, "UserSetSave", true, true, true, false, true);
                if (_status != E_FeatureStatus.notReadableWritable && _status != E_FeatureStatus.readableWritable)
                {
                    return;
                }

                // Same list and index range checks as in UserSetLoad_Vid; the command saves to the
                // UserSetSelector value already on the camera.
                if (g_UserSetSelectorEnumList_Vid == null || g_UserSetSelectorEnumList_Vid.Length == 0)
                {
                    return;
                }

                if (pVidGeni.g_UserSetSelector < 0)
                {
                    return;
                }

                if (pVidGeni.g_UserSetSelector >= g_UserSetSelectorEnumList_Vid.Length)
                {
                    return;
                }

                // With no allocated digitizer the method returns without a message; otherwise the
                // success message follows the command call.
                if (g_milDigitizer_Vid != MIL.M_NULL)
                {
                    MIL.MdigControlFeature(g_milDigitizer_Vid, (MIL_INT)16515072L, "UserSetSave", (MIL_INT)268435456L, (IntPtr)MIL.M_NULL);
                    uUtility.ShowInfoMessage("The user set was saved successfully.", "Video Camera Save User Set");
                }
            }
            catch (System.Exception)
            {
                uUtility.ShowErrorMessage("An error occurred while saving the user set.", "", "Video Camera Save User Set", true);
            }
        }

        //----------------------------------------------------------------------
        //photon emission camera -- set image properties
        //----------------------------------------------------------------------
        public static void SetPixelFormat_Pem(int valTry_, bool dispMsg_, ref int valSet_)
        {
            E_FeatureStatus _status = E_FeatureStatus.error;
            string _text = "";

            try
            {
                // From here on every setter targets g_milDigitizer_Pem and reads limits from
                // pPemGeni.
                _status = GetFeatureStatus(g_milDigitizer_Pem, "PixelFormat", dispMsg_, dispMsg_, dispMsg_, false, dispMsg_);
                if (_status != E_FeatureStatus.notReadableWritable && _status != E_FeatureStatus.readableWritable)
                {
                    valSet_ = -1;
                    return;
                }

                if (g_PixelFormatEnumList_Pem == null || g_PixelFormatEnumList_Pem.Length == 0)
                {
                    valSet_ = -1;
                    return;
                }

                if (valTry_ < 0)
                    valSet_ = 0;
                else if (valTry_ >= g_PixelFormatEnumList_Pem.Length)
                    valSet_ = g_PixelFormatEnumList_Pem.Length - 1;
                else
                    valSet_ = valTry_;

                _text = g_PixelFormatEnumList_Pem[valSet_].ToString();
                // Spaces are removed from the entry text before it is written, so an entry stored
                // as "A B" is sent as "AB"; valSet_ still holds the index.
                _text = _text.Replace(" ", "");
                setFeatureValueText(g_milDigitizer_Pem, "PixelFormat", _text);
            }
            catch (System.Exception)
            {
                uUtility.ShowErrorMessage("An error occurred while setting the pixel format.", "", "Set Photon Emission Camera Pixel Format", true);
            }
        }

        public static void SetWidth_Pem(int valTry_, bool dispMsg_, ref int valSet_)
        {
            E_FeatureStatus _status = E_FeatureStatus.error;
            int _rem = 0;

            try
            {
                _status = GetFeatureStatus(g_milDigitizer_Pem, "Width", dispMsg_, dispMsg_, dispMsg_, false, dispMsg_);
                if (_status != E_FeatureStatus.notReadableWritable && _status != E_FeatureStatus.readableWritable)
                {
                    valSet_ = 1280;
                    return;
                }

                // The range is re-read before the remainder is computed; an increment of zero
                // throws DivideByZeroException and ends in the catch.
                getWidthMinMaxInc_Pem(false);
                // Remainder measured from the minimum: with minimum 16 and increment 8, a request
                // of 105 gives (105 - 16) % 8 = 1 and is written as 104. The remainder is applied
                // only inside the range; a request above g_WidthMax takes the maximum as it
                // stands, one below the minimum takes the minimum.
                _rem = (valTry_ - pPemGeni.g_WidthMin) % pPemGeni.g_WidthInc;

                if (valTry_ < pPemGeni.g_WidthMin)
                    valSet_ = pPemGeni.g_WidthMin;
                else if (valTry_ > pPemGeni.g_WidthMax)
                    valSet_ = pPemGeni.g_WidthMax;
                else if (_rem != 0)
                    valSet_ = valTry_ - _rem;
                else
                    valSet_ = valTry_;

                setFeatureValueLong(g_milDigitizer_Pem, "Width", valSet_);
                // In GenICam the OffsetX range depends on the current Width, so it is re-read
                // right after the new width is written.
                getOffsetXMinMaxInc_Pem(false);
            }
            catch (System.Exception)
            {
                uUtility.ShowErrorMessage("An error occurred while setting the width.", "", "Set Photon Emission Camera Width", true);
            }
        }

        public static void SetHeight_Pem(int valTry_, bool dispMsg_, ref int valSet_)
        {
            E_FeatureStatus _status = E_FeatureStatus.error;
            int _rem = 0;

            try
            {
                _status = GetFeatureStatus(g_milDigitizer_Pem, "Height", dispMsg_, dispMsg_, dispMsg_, false, dispMsg_);
                if (_status != E_FeatureStatus.notReadableWritable && _status != E_FeatureStatus.readableWritable)
                {
                    valSet_ = 960;
                    return;
                }

                getHeightMinMaxInc_Pem(false);
                // Same snapping as SetWidth_Pem: with minimum 4 and increment 2, a request of 101
                // gives (101 - 4) % 2 = 1 and is written as 100.
                _rem = (valTry_ - pPemGeni.g_HeightMin) % pPemGeni.g_HeightInc;

                if (valTry_ < pPemGeni.g_HeightMin)
                    valSet_ = pPemGeni.g_HeightMin;
                else if (valTry_ > pPemGeni.g_HeightMax)
                    valSet_ = pPemGeni.g_HeightMax;
                else if (_rem != 0)
                    valSet_ = valTry_ - _rem;
                else
                    valSet_ = valTry_;

                setFeatureValueLong(g_milDigitizer_Pem, "Height", valSet_);
                // The OffsetY range depends on Height, so it is re-read after the new height is
                // written.
                getOffsetYMinMaxInc_Pem(false);
            }
            catch (System.Exception)
            {
                uUtility.ShowErrorMessage("An error occurred while setting the height.", "", "Set Photon Emission Camera Height", true);
            }
        }

        public static void SetOffsetX_Pem(int valTry_, bool dispMsg_, ref int valSet_)
        {
            E_FeatureStatus _status = E_FeatureStatus.error;
            int _rem = 0;

            try
            {
                _status = GetFeatureStatus(g_milDigitizer_Pem, "OffsetX", dispMsg_, dispMsg_, dispMsg_, false, dispMsg_);
                if (_status != E_FeatureStatus.notReadableWritable && _status != E_FeatureStatus.readableWritable)
                {
                    valSet_ = 0;
                    return;
                }

                getOffsetXMinMaxInc_Pem(false);
                // Snapped down from the minimum like the width: with minimum 0 and increment 4, a
                // request of 30 leaves remainder 2 and becomes 28.
                _rem = (valTry_ - pPemGeni.g_OffsetXMin) % pPemGeni.g_OffsetXInc;

                if (valTry_ < pPemGeni.g_OffsetXMin)
                    valSet_ = pPemGeni.g_OffsetXMin;
                else if (valTry_ > pPemGeni.g_OffsetXMax)
                    valSet_ = pPemGeni.g_OffsetXMax;
                else if (_rem != 0)
                    valSet_ = valTry_ - _rem;
                else
                    valSet_ = valTry_;

                setFeatureValueLong(g_milDigitizer_Pem, "OffsetX", valSet_);
                // Offset and width together must fit the sensor, so the Width range is re-read
                // after the new offset is written.
                getWidthMinMaxInc_Pem(false);
            }
            catch (System.Exception)
            {
                uUtility.ShowErrorMessage("An error occurred while setting the offset x.", "", "Set Photon Emission Camera Offset X", true);
            }
        }

        public static void SetOffsetY_Pem(int valTry_, bool dispMsg_, ref int valSet_)
        {
            E_FeatureStatus _status = E_FeatureStatus.error;
            int _rem = 0;

            try
            {
                _status = GetFeatureStatus(g_milDigitizer_Pem, "OffsetY", dispMsg_, dispMsg_, dispMsg_, false, dispMsg_);
                if (_status != E_FeatureStatus.notReadableWritable && _status != E_FeatureStatus.readableWritable)
                {
                    valSet_ = 0;
                    return;
                }

                getOffsetYMinMaxInc_Pem(false);
                // Same snapping as SetOffsetX_Pem, using the OffsetY minimum and increment.
                _rem = (valTry_ - pPemGeni.g_OffsetYMin) % pPemGeni.g_OffsetYInc;

                if (valTry_ < pPemGeni.g_OffsetYMin)
                    valSet_ = pPemGeni.g_OffsetYMin;
                else if (valTry_ > pPemGeni.g_OffsetYMax)
                    valSet_ = pPemGeni.g_OffsetYMax;
                else if (_rem != 0)
                    valSet_ = valTry_ - _rem;
                else
                    valSet_ = valTry_;

                setFeatureValueLong(g_milDigitizer_Pem, "OffsetY", valSet_);
                // The Height range is re-read after the new offset, since offset and height share
                // the sensor's rows.
                getHeightMinMaxInc_Pem(false);
            }
            catch (System.Exception)
            {
                uUtility.ShowErrorMessage("An error occurred while setting the offset y.", "", "Set Photon Emission Camera Offset Y", true);
            }
        }

        public static void SetReverseX_Pem(bool valTry_, bool dispMsg_, ref bool valSet_)
        {
            E_FeatureStatus _status = E_FeatureStatus.error;

            try
            {
                _status = GetFeatureStatus(g_milDigitizer_Pem, "ReverseX", dispMsg_, dispMsg_, dispMsg_, false, dispMsg_);
                // An unusable feature returns false, which a caller cannot tell apart from a
                // requested false.
                if (_status != E_FeatureStatus.notReadableWritable && _status != E_FeatureStatus.readableWritable)
                {
                    valSet_ = false;
                    return;
                }

                // A boolean needs no range check, so the request passes through unchanged.
                valSet_ = valTry_;
                setFeatureValueBoolean(g_milDigitizer_Pem, "ReverseX", valSet_);
            }
            catch (System.Exception)
            {
                uUtility.ShowErrorMessage("An error occurred while setting reverse x.", "", "Set Photon Emission Camera Reverse X", true);
            }
        }

        public static void SetReverseY_Pem(bool valTry_, bool dispMsg_, ref bool valSet_)
        {
            E_FeatureStatus _status = E_FeatureStatus.error;

            try
            {
                _status = GetFeatureStatus(g_milDigitizer_Pem, "ReverseY", dispMsg_, dispMsg_, dispMsg_, false, dispMsg_);
                // Same as SetReverseX_Pem: false is the fallback when ReverseY is unusable.
                if (_status != E_FeatureStatus.notReadableWritable && _status != E_FeatureStatus.readableWritable)
                {
                    valSet_ = false;
                    return;
                }

                valSet_ = valTry_;
                setFeatureValueBoolean(g_milDigitizer_Pem, "ReverseY", valSet_);
            }
            catch (System.Exception)
            {
                uUtility.ShowErrorMessage("An error occurred while setting reverse y.", "", "Set Photon Emission Camera Reverse Y", true);
            }
        }

        public static void SetAcquisitionMode_Pem(int valTry_, bool dispMsg_, ref int valSet_)
        {
            E_FeatureStatus _status = E_FeatureStatus.error;
            string _text = "";

            try
            {
                _status = GetFeatureStatus(g_milDigitizer_Pem, "AcquisitionMode", dispMsg_, dispMsg_, dispMsg_, false, dispMsg_);
                if (_status != E_FeatureStatus.notReadableWritable && _status != E_FeatureStatus.readableWritable)
                {
                    valSet_ = -1;
                    return;
                }

                // Same index-clamping pattern as the other enumeration setters, over
                // g_AcqModeEnumList_Pem.
                if (g_AcqModeEnumList_Pem == null || g_AcqModeEnumList_Pem.Length == 0)
                {
                    valSet_ = -1;
                    return;
                }

                if (valTry_ < 0)
                    valSet_ = 0;
                else if (valTry_ >= g_AcqModeEnumList_Pem.Length)
                    valSet_ = g_AcqModeEnumList_Pem.Length - 1;
                else
                    valSet_ = valTry_;

                // The entry's ToString() text is written unchanged; unlike the pixel format,
                // spaces are not removed.
                _text = g_AcqModeEnumList_Pem[valSet_].ToString();
                setFeatureValueText(g_milDigitizer_Pem, "AcquisitionMode", _text);
            }
            catch (System.Exception)
            {
                uUtility.ShowErrorMessage("An error occurred while setting the acquisition mode.", "", "Set Photon Emission Camera Acquisition Mode", true);
            }
        }
        
        public static void SetAcqFrameRate_Pem(double valTry_, bool dispMsg_, ref double valSet_)
        {
            E_FeatureStatus _status = E_FeatureStatus.error;

            try
            {
                _status = GetFeatureStatus(g_milDigitizer_Pem, "AcquisitionFrameRate", dispMsg_, dispMsg_, dispMsg_, false, dispMsg_);
                if (_status != E_FeatureStatus.notReadableWritable && _status != E_FeatureStatus.readableWritable)
                {
                    valSet_ = 30;
                    return;
                }

                // Limits are re-read before clamping, so the clamp uses the camera's current
                // bounds: with bounds 1 and 60, a request of 75 writes 60.
                GetAcqFrameRateMinMax_Pem(false);

                if (valTry_ < pPemGeni.g_AcqFrameRateMin)
                    valSet_ = pPemGeni.g_AcqFrameRateMin;
                else if (valTry_ > pPemGeni.g_AcqFrameRateMax)
                    valSet_ = pPemGeni.g_AcqFrameRateMax;
                else
                    valSet_ = valTry_;

                setFeatureValueDouble(g_milDigitizer_Pem, "AcquisitionFrameRate", valSet_);
            }
            catch (System.Exception)
            {
                uUtility.ShowErrorMessage("An error occurred while setting the frame rate.", "", "Set Photon Emission Camera Frame Rate", true);
            }
        }

        public static void SetExposureMode_Pem(int valTry_, bool dispMsg_, ref int valSet_)
        {
            E_FeatureStatus _status = E_FeatureStatus.error;
            string _text = "";

            try
            {
                _status = GetFeatureStatus(g_milDigitizer_Pem, "ExposureMode", dispMsg_, dispMsg_, dispMsg_, false, dispMsg_);
                if (_status != E_FeatureStatus.notReadableWritable && _status != E_FeatureStatus.readableWritable)
                {
                    valSet_ = -1;
                    return;
                }

                // -1 is returned when the exposure-mode list is unfilled or empty, as for an
                // unusable feature.
                if (g_ExposureModeEnumList_Pem == null || g_ExposureModeEnumList_Pem.Length == 0)
                {
                    valSet_ = -1;
                    return;
                }

                if (valTry_ < 0)
                    valSet_ = 0;
                else if (valTry_ >= g_ExposureModeEnumList_Pem.Length)
                    valSet_ = g_ExposureModeEnumList_Pem.Length - 1;
                else
                    valSet_ = valTry_;

                // The clamped index's entry text becomes the ExposureMode value.
                _text = g_ExposureModeEnumList_Pem[valSet_].ToString();
                setFeatureValueText(g_milDigitizer_Pem, "ExposureMode", _text);
            }
            catch (System.Exception)
            {
                uUtility.ShowErrorMessage("An error occurred while setting the exposure mode.", "", "Set Photon Emission Camera Exposure Mode", true);
            }
        }

        public static void SetExposureAuto_Pem(int valTry_, bool dispMsg_, ref int valSet_)
        {
            E_FeatureStatus _status = E_FeatureStatus.error;
            string _text = "";

            try
            {
                _status = GetFeatureStatus(g_milDigitizer_Pem, "ExposureAuto", dispMsg_, dispMsg_, dispMsg_, false, dispMsg_);
                if (_status != E_FeatureStatus.notReadableWritable && _status != E_FeatureStatus.readableWritable)
                {
                    valSet_ = -1;
                    return;
                }

                // Same empty-list rule as SetExposureMode_Pem, over g_ExposureAutoEnumList_Pem.
                if (g_ExposureAutoEnumList_Pem == null || g_ExposureAutoEnumList_Pem.Length == 0)
                {
                    valSet_ = -1;
                    return;
                }

                if (valTry_ < 0)
                    valSet_ = 0;
                else if (valTry_ >= g_ExposureAutoEnumList_Pem.Length)
                    valSet_ = g_ExposureAutoEnumList_Pem.Length - 1;
                else
                    valSet_ = valTry_;

                // The clamped index's entry text becomes the ExposureAuto value; valSet_ reports
                // the index used.
                _text = g_ExposureAutoEnumList_Pem[valSet_].ToString();
                setFeatureValueText(g_milDigitizer_Pem, "ExposureAuto", _text);
            }
            catch (System.Exception)
            {
                uUtility.ShowErrorMessage("An error occurred while setting the exposure auto.", "", "Set Photon Emission Camera Exposure Auto", true);
            }
        }
    }
}
