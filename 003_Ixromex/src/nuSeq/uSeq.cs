/*
 * Keeps one image sequence of 16-bit MIL buffers in a static list and runs recording, playback,
 * editing and file input and output for it. startRecording fixes the rate and a
 * performance-counter start time. RecordTimedImage is then called for each processed live image
 * and copies images into the list on that schedule until stopRecording, which also copies the
 * result to the screening violation store when a violation recording is running. Playback uses a
 * WinForms timer whose ticks move the shown index through Set_SeqSlider, which copies the chosen
 * frame into uImage.g_milAbsU16 and processes it. SaveSeq and OpenSeq write and read the same
 * sections in matching order through uFile's shared stream.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Matrox.MatroxImagingLibrary;
using Ixromex.npException;
using Ixromex.npProgress;
using Ixromex.npRelay;
using Ixromex.npTsViol;
using Ixromex.npUserPref;
using Ixromex.nuCal;
using Ixromex.nuFile;
using Ixromex.nuImage;
using Ixromex.nuINI;
using Ixromex.nuMil;
using Ixromex.nuUtility;

namespace Ixromex.nuSeq
{
    /// <summary>
    /// The image sequence of the main window: recording from the live images, playing it back
    /// with the sequence slider and buttons, cropping, and opening and saving sequence files
    /// (.oseq, the uFile layout with one image group holding every frame and the sequence rate).
    /// Every buffer in List_milSeqU16 belongs to the list and is freed by ClearList.
    /// </summary>
    static class uSeq
    {
        /// <summary>
        /// Win32 INI and high-resolution counter calls: the INI pair serves LoadINI,
        /// LoadINIFixed_Seq and SaveINI, and the counter pair times recording.
        /// </summary>
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string Section, string Key, string Default, StringBuilder RetVal, int Size, string FilePath);
        [DllImport("kernel32")]
        private static extern int WritePrivateProfileString(string section, string key, string val, string filePath);
        [DllImport("kernel32")]
        private static extern bool QueryPerformanceCounter(out long lpPerformanceCount);
        [DllImport("kernel32")]
        private static extern bool QueryPerformanceFrequency(out long lpFrequency);

        // Record rates, in the order of the record rate combo box. The first three depend on the
        // camera core (e.g. 60, 30, 10 per second, or 8, 4, 2 for the Atom640_75). max only counts
        // the members.
        public enum E_RecRateInd { fps60_8, fps30_4, fps10_2, fps1, fpm10, fpm1, max }

        // Play speeds relative to the sequence rate, in the order of the play speed combo box.
        public enum E_PlaySpeedInd { x1_8, x1_4, x1_2, x1, x2, x4, x8, fastest }

        /// <summary>
        /// Buttons handled by Set_SeqButton. newState_ is read only for the toggles reverse,
        /// forward, contPlay, record and append.
        /// </summary>
        public enum E_SeqButton { start, reverseOne, reverse, stop, forward, forwardOne, end, contPlay, record, append, removeImage, removeAll }

        private const E_RecRateInd RECORD_RATE_INDEX_DEFAULT = E_RecRateInd.fps10_2;
        private const E_PlaySpeedInd PLAY_SPEED_INDEX_DEFAULT = E_PlaySpeedInd.x1;
        private const bool CONTINUOUS_PLAY_DEFAULT = false;
        /// <summary>
        /// Limits and fallback that LoadINIFixed_Seq passes to the range check for g_MaxImages.
        /// </summary>
        private const int MAX_IMAGES_MIN = 2;
        private const int MAX_IMAGES_MAX = 100000;
        private const int MAX_IMAGES_DEFAULT = 1000;

        /// <summary>
        /// List index i is shown as slider position i + 1, and g_ImageIndex is an index into this
        /// list.
        /// </summary>
        public static List<MIL_ID> List_milSeqU16 = new List<MIL_ID>();

        public static bool g_IsRecording = false;
        public static bool g_IsPlaying = false;
        public static bool g_Append = false;
        public static bool g_ContinuousIsOn = CONTINUOUS_PLAY_DEFAULT;
        public static int g_ImageIndex = -1;                 // image shown, -1 with no sequence
        public static int g_MaxImages = MAX_IMAGES_DEFAULT;
        public static double g_CurrentRateHz = 0;            // rate of the sequence in memory
        public static E_RecRateInd g_RecordRateIndex = RECORD_RATE_INDEX_DEFAULT;
        public static E_PlaySpeedInd g_PlaySpeedIndex = PLAY_SPEED_INDEX_DEFAULT;

        // Performance counter at the start of recording and counts per second; pRelay times the
        // sequence relays from them.
        public static long g_StartCount = 0;
        /// <summary>
        /// Starts at 1 so that an elapsed time computed before the first QueryPerformanceFrequency
        /// call does not divide by zero.
        /// </summary>
        public static long g_CountFreq_ = 1;

        // Date and background temperature of the sequence in memory.
        public static DateTime g_SeqDate = DateTime.Now;
        public static double g_BkgndTempCSeq = 0;

        /// <summary>
        /// Name shown in the status strip. Recording, clearing and a new open reset it, and a
        /// successful save sets it.
        /// </summary>
        private static string p_Filetitle = "";
        /// <summary>
        /// Path of the last opened file. Only its folder is reused, as the next open dialog's
        /// starting directory.
        /// </summary>
        private static string p_OpenFilename = "";
        private static string p_SaveDir = "";
        /// <summary>
        /// Seconds after g_StartCount at which the next recorded image is due.
        /// </summary>
        private static double p_NextRecordSec = 0;
        private static int p_PlayStep = 1;                   // 1 plays forward, -1 backward
        /// <summary>
        /// Created on the first play and reused afterwards, so its Tick handler is attached only
        /// once.
        /// </summary>
        private static Timer p_tmrPlay = null;

        //--------------------------------------------------------------------
        // SEQUENCE LIST
        //--------------------------------------------------------------------

        // Adds a copy of the image (converted to 16 bits), so the caller keeps its own buffer.
        public static void AddImage(MIL_ID milImage_)
        {
            MIL_ID milCopyU16 = MIL.M_NULL;

            // The copy is sized from uCal rather than from milImage_, so every entry in the list
            // has the current calibrated image size.
            MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY, 16 + MIL.M_UNSIGNED, MIL.M_IMAGE + MIL.M_PROC, ref milCopyU16);
            MIL.MbufCopy(milImage_, milCopyU16);
            List_milSeqU16.Add(milCopyU16);
        }

        /// <summary>
        /// Playback stops before the buffers are freed, so a pending timer tick cannot show a freed
        /// image. The UI is updated only while the main window exists, which lets this run when
        /// there is no usable window.
        /// </summary>
        public static void ClearList()
        {
            try
            {
                stopPlaying();
                freeImages(0, List_milSeqU16.Count);
                g_ImageIndex = -1;
                p_Filetitle = "";
                if (uMain.VUi != null && !uMain.VUi.IsDisposed)
                {
                    Set_SeqSlider(false, -1);
                    DisplaySeqInfo();
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        // Frees and removes count_ images from index_ on.
        private static void freeImages(int index_, int count_)
        {
            // The range must lie inside the list, or the indexer throws. A count_ of 0 does
            // nothing. M_NULL entries are not freed but are still removed.
            for (int i = index_; i < index_ + count_; i++)
            {
                if (List_milSeqU16[i] != MIL.M_NULL) MIL.MbufFree(List_milSeqU16[i]);
            }
            List_milSeqU16.RemoveRange(index_, count_);
        }

        //--------------------------------------------------------------------
        // DISPLAY
        //--------------------------------------------------------------------

        /// <summary>
        /// Shows the image at index_ (zero based, limited to the list) and moves the 1-based
        /// sequence slider to it. forceUIChange_ is true when the call comes from the slider
        /// itself, which already stands at the position. While capturing only the slider and
        /// labels change, because the live image owns the display.
        /// </summary>
        public static void Set_SeqSlider(bool forceUIChange_, int index_)
        {
            try
            {
                // With an empty list the slider collapses to 0..0, the label is cleared and no
                // image is copied to the display.
                if (List_milSeqU16.Count == 0)
                {
                    g_ImageIndex = -1;
                    uMain.VUi.ItrbSeq_Minimum = 0;
                    uMain.VUi.ItrbSeq_Maximum = 0;
                    uMain.VUi.ItrbSeq_Value = 0;
                    uMain.VUi.IlblSeqIndex_Text = "";
                    return;
                }

                // Clamps to the list. With 5 images, index_ -1 gives 0 and index_ 9 gives 4. This
                // keeps callers that pass Count - 1 on an empty list, or an index past a removed
                // tail, in range.
                g_ImageIndex = Math.Max(0, Math.Min(index_, List_milSeqU16.Count - 1));
                uMain.VUi.ItrbSeq_Minimum = 1;
                uMain.VUi.ItrbSeq_Maximum = List_milSeqU16.Count;
                // About ten ticks across the slider. For example, 250 images give a tick every 25.
                // Fewer than 20 images give 0, which is raised to 1.
                uMain.VUi.ItrbSeq_TickFrequency = Math.Max(1, List_milSeqU16.Count / 10);
                // The slider is left alone when it triggered the call, because setting its value
                // again would only repeat what it already shows.
                if (!forceUIChange_) uMain.VUi.ItrbSeq_Value = g_ImageIndex + 1;
                uMain.VUi.IlblSeqIndex_Text = (g_ImageIndex + 1).ToString() + " / " + List_milSeqU16.Count.ToString();

                // The frame goes into the absolute image buffer and is processed like a still
                // image. The last argument tells ProcessImage whether playback is running.
                if (!uImage.g_Capturing)
                {
                    MIL.MbufCopy(List_milSeqU16[g_ImageIndex], uImage.g_milAbsU16);
                    uImage.ProcessImage(uImage.E_CaptureType.noCapture, false, false, g_IsPlaying);
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        // Labels of the sequence status strip.
        public static void DisplaySeqInfo()
        {
            // The strip is enabled only when there are images. With none, the rate, date and
            // temperature labels are blanked and left unformatted.
            uMain.VUi.IstaSeq_Enabled = List_milSeqU16.Count > 0;
            uMain.VUi.IlblSeqRecordCount_Text = "Images: " + List_milSeqU16.Count.ToString();
            uMain.VUi.IlblSeqFiletitle_Text = p_Filetitle;
            if (List_milSeqU16.Count == 0)
            {
                uMain.VUi.IlblSeqRecordRate_Text = "";
                uMain.VUi.IlblSeqDate_Text = "";
                uMain.VUi.IlblSeqBackgroundTemp_Text = "";
                return;
            }
            // Up to three decimals: 10 shows as "10/sec" and the 10-per-minute rate 1/6 shows as
            // "0.167/sec".
            uMain.VUi.IlblSeqRecordRate_Text = string.Format("{0:0.###}/sec", g_CurrentRateHz);
            uMain.VUi.IlblSeqDate_Text = string.Format("{0:G}", g_SeqDate);
            // The stored Celsius value is converted to the user's units and formatted with the
            // user-preference resolution string.
            uMain.VUi.IlblSeqBackgroundTemp_Text = string.Format(pUserPref.g_TempResString, uUtility.MetricToCurrUnits_TempNoSub(g_BkgndTempCSeq)) + uUtility.g_DegreeString;
        }

        //--------------------------------------------------------------------
        // BUTTONS
        //--------------------------------------------------------------------

        public static void Set_SeqButton(E_SeqButton button_, bool newState_)
        {
            try
            {
                switch (button_)
                {
                    // Each positioning button stops playback first, so the timer cannot move the
                    // image right after the jump.
                    case E_SeqButton.start:
                        stopPlaying();
                        Set_SeqSlider(false, 0);
                        break;
                    case E_SeqButton.reverseOne:
                        stopPlaying();
                        // At the first image nothing happens, and there is no wrap-around here.
                        if (g_ImageIndex > 0) Set_SeqSlider(false, g_ImageIndex - 1);
                        break;
                    case E_SeqButton.reverse:
                        // reverse and forward are toggles: pressing one starts playback in its
                        // direction, and releasing it stops playback.
                        if (newState_) startPlaying(-1);
                        else stopPlaying();
                        break;
                    case E_SeqButton.stop:
                        stopPlaying();
                        break;
                    case E_SeqButton.forward:
                        if (newState_) startPlaying(1);
                        else stopPlaying();
                        break;
                    case E_SeqButton.forwardOne:
                        stopPlaying();
                        // At the last image nothing happens.
                        if (g_ImageIndex < List_milSeqU16.Count - 1) Set_SeqSlider(false, g_ImageIndex + 1);
                        break;
                    case E_SeqButton.end:
                        stopPlaying();
                        Set_SeqSlider(false, List_milSeqU16.Count - 1);
                        break;
                    case E_SeqButton.contPlay:
                        // Only the flag and the button change here. The play timer reads the flag
                        // when it reaches an end of the list.
                        g_ContinuousIsOn = newState_;
                        uMain.VUi.IbtnSeqContinuousPlay_Checked = newState_;
                        break;
                    case E_SeqButton.record:
                        if (newState_) startRecording();
                        else stopRecording();
                        break;
                    case E_SeqButton.append:
                        g_Append = newState_;
                        uMain.VUi.IbtnSeqAppend_Checked = newState_;
                        break;
                    case E_SeqButton.removeImage:
                        // Ignored when no image is shown.
                        if (g_ImageIndex < 0 || g_ImageIndex >= List_milSeqU16.Count) break;
                        freeImages(g_ImageIndex, 1);
                        // The same index now points at the image that followed the removed one. If
                        // the last image was removed, Set_SeqSlider clamps it: removing index 4 of
                        // 5 shows index 3.
                        Set_SeqSlider(false, g_ImageIndex);
                        DisplaySeqInfo();
                        break;
                    case E_SeqButton.removeAll:
                        ClearList();
                        break;
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        //--------------------------------------------------------------------
        // RECORDING
        //--------------------------------------------------------------------

        private static void startRecording()
        {
            // A second start while recording is ignored.
            if (g_IsRecording) return;
            stopPlaying();
            // A new sequence starts unless appending to a non-empty one. Appending keeps the
            // existing images, date and background temperature.
            if (!g_Append || List_milSeqU16.Count == 0)
            {
                ClearList();
                g_SeqDate = DateTime.Now;
                g_BkgndTempCSeq = uImage.g_BkgndTempCImage;
            }
            // A violation recording of the screening test uses the violation record rate.
            g_CurrentRateHz = pTsViol.g_IsRecordingFail && pTsViol.g_FailRecRate > 0 ? pTsViol.g_FailRecRate : recordRateHz(g_RecordRateIndex);
            // The frequency is read before the start count, so RecordTimedImage converts counts to
            // seconds from the first call on.
            QueryPerformanceFrequency(out g_CountFreq_);
            QueryPerformanceCounter(out g_StartCount);
            // The first image is due at time 0 and is taken with the next processed frame.
            p_NextRecordSec = 0;
            g_IsRecording = true;

            p_Filetitle = "";
            uMain.VUi.IbtnSeqRecord_Checked = true;
            uMain.VUi.IbtnSeqRecord_Image(1);
            DisplaySeqInfo();
        }

        private static void stopRecording()
        {
            int i = 0;
            MIL_ID milViolU16 = MIL.M_NULL;

            // Stopping when not recording does nothing, so the sequence relays and the violation
            // store are touched once per recording.
            if (!g_IsRecording) return;
            g_IsRecording = false;
            uMain.VUi.IbtnSeqRecord_Checked = false;
            uMain.VUi.IbtnSeqRecord_Image(0);

            // The sequence relays are switched off with the end of the recording.
            if (pRelay.g_EnableAllRelays_Seq) pRelay.WriteAllRelays(pRelay.E_TestType.seq, false, false);

            // A screening violation recording becomes the newest violation sequence.
            if (pTsViol.g_IsRecordingFail)
            {
                pTsViol.ClearViolSeq_Thermal(0);
                // The slot is created when empty so the copies below have a list to go into.
                if (pTsViol.List_milViolThermalU16[0] == null) pTsViol.List_milViolThermalU16[0] = new List<MIL_ID>();
                for (i = 0; i < List_milSeqU16.Count; i++)
                {
                    milViolU16 = MIL.M_NULL;
                    // M_COPY_SRC_DATA makes each clone an independent buffer with the pixel data,
                    // so the violation store and this list own separate images and can be freed
                    // independently.
                    MIL.MbufClone(List_milSeqU16[i], MIL.M_DEFAULT, MIL.M_DEFAULT, MIL.M_DEFAULT, MIL.M_DEFAULT, MIL.M_DEFAULT, MIL.M_COPY_SRC_DATA, ref milViolU16);
                    pTsViol.List_milViolThermalU16[0].Add(milViolU16);
                }
                // An empty recording leaves the slot marked as holding no sequence.
                pTsViol.g_ViolSeqExists[0] = List_milSeqU16.Count > 0;
                pTsViol.g_IsRecordingFail = false;
                pTsViol.DisplayRecordingMessage(false);
            }

            // Shows the last recorded image. With no images, the list is empty and the slider
            // collapses.
            Set_SeqSlider(false, List_milSeqU16.Count - 1);
            DisplaySeqInfo();
        }

        /// <summary>
        /// Called for every processed live image while recording: adds the image when its time
        /// slot at the sequence rate has come. Half a camera frame of early arrival is accepted,
        /// so a rate equal to the frame rate keeps every frame.
        /// </summary>
        public static void RecordTimedImage()
        {
            long countNow = 0;
            double elapsedSec = 0;
            double toleranceSec = 0;

            try
            {
                // This method does not check g_IsRecording. Its timing relies on g_StartCount,
                // g_CountFreq_ and g_CurrentRateHz as set by startRecording.
                QueryPerformanceCounter(out countNow);
                elapsedSec = (double)(countNow - g_StartCount) / g_CountFreq_;
                // Example: at 10 images/s with a 30 fps camera, the tolerance is 1/60 s ≈ 0.0167
                // s. A frame at 0.0999 s counts for the 0.1 s slot because 0.0999 + 0.0167 ≥ 0.1.
                if (uCal.g_FrameRate > 0) toleranceSec = 0.5 / uCal.g_FrameRate;
                if (elapsedSec + toleranceSec < p_NextRecordSec) return;

                AddImage(uImage.g_milAbsU16);
                // Slots advance by one period from the previous slot, not from the arrival time,
                // so small delays do not add up over a long recording.
                p_NextRecordSec += 1.0 / g_CurrentRateHz;
                // After a stall the schedule restarts from now. With 1/s, a slot of 2.0 and an
                // image at 3.5 s, the next slot becomes 3.5 instead of 3.0, the next frame is also
                // taken, and then 1 s spacing resumes. There is no burst of catch-up images.
                if (p_NextRecordSec < elapsedSec) p_NextRecordSec = elapsedSec;
                // Only the count label is refreshed while recording. The slider is updated in
                // stopRecording.
                uMain.VUi.IlblSeqRecordCount_Text = "Images: " + List_milSeqU16.Count.ToString();
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        // Frames per second of a record rate index on the current camera core.
        private static double recordRateHz(E_RecRateInd index_)
        {
            // Both Atom640_75 variants, including the simulated one, use the slow rates.
            bool slowCore = uCal.g_Core == uCal.E_Core.Atom640_75 || uCal.g_Core == uCal.E_Core.Atom640_75_Sim;
            // The max index falls through the switch and keeps 1 per second.
            double rate = 1;

            switch (index_)
            {
                case E_RecRateInd.fps60_8: rate = slowCore ? 8 : 60; break;
                case E_RecRateInd.fps30_4: rate = slowCore ? 4 : 30; break;
                case E_RecRateInd.fps10_2: rate = slowCore ? 2 : 10; break;
                case E_RecRateInd.fps1: rate = 1; break;
                case E_RecRateInd.fpm10: rate = 1.0 / 6.0; break;
                case E_RecRateInd.fpm1: rate = 1.0 / 60.0; break;
            }
            // Capped at the camera frame rate. For example, 60 selected with a 30 fps camera gives
            // 30. The cap is skipped while the frame rate is unknown (0).
            if (uCal.g_FrameRate > 0 && rate > uCal.g_FrameRate) rate = uCal.g_FrameRate;
            return rate;
        }

        //--------------------------------------------------------------------
        // PLAYING
        //--------------------------------------------------------------------

        private static void startPlaying(int step_)
        {
            // There is nothing to play with an empty list. While capturing, the live image owns
            // the display, so playback is not started.
            if (List_milSeqU16.Count == 0 || uImage.g_Capturing) return;
            p_PlayStep = step_;
            // Playing from the last image forward (or the first backward) starts over.
            if (step_ > 0 && g_ImageIndex >= List_milSeqU16.Count - 1) Set_SeqSlider(false, 0);
            if (step_ < 0 && g_ImageIndex <= 0) Set_SeqSlider(false, List_milSeqU16.Count - 1);

            if (p_tmrPlay == null)
            {
                p_tmrPlay = new Timer();
                p_tmrPlay.Tick += new EventHandler(p_tmrPlay_Tick);
            }
            // The interval is recomputed on every start, so rate or speed changes made while
            // stopped take effect.
            p_tmrPlay.Interval = playIntervalMs();
            g_IsPlaying = true;
            uMain.VUi.IbtnSeqForward_Checked = step_ > 0;
            uMain.VUi.IbtnSeqReverse_Checked = step_ < 0;
            p_tmrPlay.Start();
        }

        private static void stopPlaying()
        {
            // The timer is stopped even if the flag is already false, so a stray running timer is
            // always halted. The buttons change only when playback was running.
            if (p_tmrPlay != null) p_tmrPlay.Stop();
            if (!g_IsPlaying) return;
            g_IsPlaying = false;
            uMain.VUi.IbtnSeqForward_Checked = false;
            uMain.VUi.IbtnSeqReverse_Checked = false;
        }

        private static void p_tmrPlay_Tick(object sender, EventArgs e)
        {
            int next = 0;

            // A frame still being processed is not overtaken; the next tick tries again.
            if (!g_IsPlaying || uImage.g_ProcessImageBusy) return;
            next = g_ImageIndex + p_PlayStep;
            // Stepping past an end stops playback unless continuous play is on. In that case it
            // wraps: backward from index 0 of 5 goes to index 4, and forward from index 4 goes to
            // index 0.
            if (next < 0 || next >= List_milSeqU16.Count)
            {
                if (!g_ContinuousIsOn || List_milSeqU16.Count == 0)
                {
                    stopPlaying();
                    return;
                }
                next = p_PlayStep > 0 ? 0 : List_milSeqU16.Count - 1;
            }
            Set_SeqSlider(false, next);
        }

        // Time between shown images: the sequence rate (or the record rate for a sequence without
        // one) times the play speed.
        private static int playIntervalMs()
        {
            // When no rate is known, g_CurrentRateHz is 0 and the selected record rate is used
            // instead.
            double rate = g_CurrentRateHz > 0 ? g_CurrentRateHz : recordRateHz(g_RecordRateIndex);
            // Factors for the first seven E_PlaySpeedInd members in order. fastest is handled
            // before indexing, because index 7 is past the end of this array.
            double[] speed = { 0.125, 0.25, 0.5, 1, 2, 4, 8 };

            if (g_PlaySpeedIndex == E_PlaySpeedInd.fastest) return 1;
            // Example: 10 images/s at x2 gives 1000 / 20 = 50 ms. 1 per minute at x1/8 gives
            // 480000 ms. The result is never below 1 ms.
            return Math.Max(1, (int)Math.Round(1000.0 / (rate * speed[(int)g_PlaySpeedIndex])));
        }

        //--------------------------------------------------------------------
        // EDITING
        //--------------------------------------------------------------------

        // Removes the images before (cropLeft_) or after the image shown.
        public static void CropSequence(bool cropLeft_)
        {
            try
            {
                if (!checkEditable("Crop Image Sequence")) return;
                if (cropLeft_)
                {
                    // Frees the g_ImageIndex images before the shown one. With 10 images shown at
                    // index 3, indices 0 to 2 are freed, 7 remain, and the shown image becomes
                    // index 0.
                    freeImages(0, g_ImageIndex);
                    Set_SeqSlider(false, 0);
                }
                else
                {
                    // Frees everything after the shown image. With 10 images shown at index 3, the
                    // 6 images at indices 4 to 9 are freed and the shown image stays last, at
                    // index 3.
                    freeImages(g_ImageIndex + 1, List_milSeqU16.Count - g_ImageIndex - 1);
                    Set_SeqSlider(false, List_milSeqU16.Count - 1);
                }
                DisplaySeqInfo();
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        // Keeps every second image, which halves the size and the sequence rate.
        public static void ReduceSequenceSize()
        {
            try
            {
                if (!checkEditable("Reduce Image Sequence Size")) return;
                if (List_milSeqU16.Count < 2)
                {
                    uUtility.ShowInfoMessage("There must be at least two images in a sequence.", "Reduce Image Sequence Size");
                    return;
                }
                // Walks from the end so that removing an image does not shift the indices still to
                // be visited. Odd indices go: 5 images keep indices 0, 2 and 4.
                for (int i = List_milSeqU16.Count - 1; i > 0; i--)
                {
                    if (i % 2 == 1) freeImages(i, 1);
                }
                // Half the images over the same time span means half the rate, for example 10
                // becomes 5 per second.
                g_CurrentRateHz = g_CurrentRateHz / 2.0;
                // The shown index is halved, for example 5 becomes 2, and clamped to the shorter
                // list.
                Set_SeqSlider(false, g_ImageIndex / 2);
                DisplaySeqInfo();
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Checks in a fixed order (empty list, recording, playing) and shows only the first
        /// failing reason.
        /// </summary>
        private static bool checkEditable(string title_)
        {
            if (List_milSeqU16.Count == 0)
            {
                uUtility.ShowInfoMessage("There are no sequence images.", title_);
                return false;
            }
            if (g_IsRecording)
            {
                uUtility.ShowInfoMessage("The image sequence cannot be changed while recording a sequence.", title_);
                return false;
            }
            if (g_IsPlaying)
            {
                uUtility.ShowInfoMessage("The image sequence cannot be changed while playing a sequence.", title_);
                return false;
            }
            return true;
        }

        //--------------------------------------------------------------------
        // FILES
        //--------------------------------------------------------------------

        public static void ShowOpenSeqDialog(bool openPal_)
        {
            OpenFileDialog fd = new OpenFileDialog();
            string title = openPal_ ? "Open Image Sequence and Palette" : "Open Image Sequence";

            try
            {
                // Each blocked case shows its reason and returns before the dialog opens.
                if (uImage.g_Capturing)
                {
                    uUtility.ShowInfoMessage("An image sequence cannot be opened while capturing images.", title);
                    return;
                }
                if (g_IsPlaying)
                {
                    uUtility.ShowInfoMessage("An image sequence cannot be opened while playing an image sequence.", title);
                    return;
                }
                if (uUtility.IsInstrumentInUse(true, "An image sequence cannot be opened", title)) return;

                fd.DefaultExt = "oseq";
                fd.AddExtension = true;
                fd.CheckFileExists = true;
                fd.CheckPathExists = true;
                // Starts in the folder of the last opened file, or else in the Sequences folder
                // under g_FileDir, which is created if missing.
                fd.InitialDirectory = p_OpenFilename != "" ? Path.GetDirectoryName(p_OpenFilename) : uUtility.g_FileDir + "Sequences\\";
                uUtility.MakeSureDirectoryExists(fd.InitialDirectory);
                fd.Filter = "image sequence (*.oseq)|*.oseq";
                fd.Multiselect = false;
                fd.Title = title;
                if (fd.ShowDialog() != DialogResult.OK) return;
                // The typed name can still have another extension despite the filter, so the
                // extension is checked again, ignoring case.
                if (!string.Equals(Path.GetExtension(fd.FileName), ".oseq", StringComparison.OrdinalIgnoreCase))
                {
                    uUtility.ShowInfoMessage("Cannot open file: " + fd.FileName + "\r\n\nOnly files with extension .oseq can be opened.", title);
                    return;
                }

                // The current sequence is discarded before reading, so the opened images are the
                // only ones in the list.
                ClearList();
                // Regions and notes are always requested. The palette is read only when the caller
                // asked for it.
                if (!OpenSeq(fd.FileName, ref List_milSeqU16, true, true, openPal_, true)) return;

                p_OpenFilename = fd.FileName;
                p_Filetitle = Path.GetFileName(fd.FileName);
                // uFile's header values are copied only after OpenSeq succeeded, so a failed open
                // leaves the previous rate, date and temperature.
                g_CurrentRateHz = uFile.g_ImageSeqRateRead;
                // The date is stored as a DateTime binary value.
                g_SeqDate = DateTime.FromBinary(uFile.g_DateRead);
                g_BkgndTempCSeq = uFile.g_BackgndTempCRead;
                // A sequence saved without a reference image shows absolute temperatures.
                if (uFile.g_ImageRefExistsRead == 0 && uImage.g_SubMode == uImage.E_SubtractMode.on)
                {
                    uImage.Set_SubtractMode(uImage.E_SubtractMode.off);
                }
                Set_SeqSlider(false, 0);
                DisplaySeqInfo();
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        public static void ShowSaveSeqDialog()
        {
            SaveFileDialog fd = new SaveFileDialog();
            const string TITLE = "Save Image Sequence";

            try
            {
                if (List_milSeqU16.Count == 0)
                {
                    uUtility.ShowInfoMessage("There are no sequence images to save.", TITLE);
                    return;
                }
                if (g_IsRecording)
                {
                    uUtility.ShowInfoMessage("An image sequence cannot be saved while recording a sequence.", TITLE);
                    return;
                }
                if (g_IsPlaying)
                {
                    uUtility.ShowInfoMessage("An image sequence cannot be saved while playing a sequence.", TITLE);
                    return;
                }

                fd.DefaultExt = "oseq";
                fd.AddExtension = true;
                fd.CheckPathExists = true;
                fd.InitialDirectory = p_SaveDir != "" ? p_SaveDir : uUtility.g_FileDir + "Sequences\\";
                uUtility.MakeSureDirectoryExists(fd.InitialDirectory);
                // The default name comes from the sequence date on a 12-hour clock with an AM/PM
                // designator.
                fd.FileName = string.Format("{0:yyMMdd-hhmmsstt}", g_SeqDate);
                fd.OverwritePrompt = true;
                fd.Filter = "image sequence (*.oseq)|*.oseq";
                fd.Title = TITLE;
                if (fd.ShowDialog() != DialogResult.OK) return;
                if (!string.Equals(Path.GetExtension(fd.FileName), ".oseq", StringComparison.OrdinalIgnoreCase))
                {
                    uUtility.ShowInfoMessage("Cannot save file: " + fd.FileName + "\r\n\nOnly files with extension .oseq can be saved.", TITLE);
                    return;
                }

                // The folder is remembered as soon as a valid name is chosen, even if writing then
                // fails.
                p_SaveDir = Path.GetDirectoryName(fd.FileName);
                // The reference image is saved only while subtraction is on. Otherwise M_NULL
                // tells SaveSeq to skip it.
                if (SaveSeq(fd.FileName, List_milSeqU16, uImage.g_SubMode == uImage.E_SubtractMode.on ? uImage.g_milRefU16 : MIL.M_NULL,
                            g_SeqDate, g_CurrentRateHz, true, true, true))
                {
                    p_Filetitle = Path.GetFileName(fd.FileName);
                    DisplaySeqInfo();
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Writes the images of list_ as one image group (count and rate in its header, then each
        /// frame with its own header), the optional reference image, and like SaveImage the
        /// regions, palette, notes and screening data. Returns false if nothing was written.
        /// </summary>
        public static bool SaveSeq(string filename_, List<MIL_ID> list_, MIL_ID milRefU16_, DateTime date_, double rateHz_,
                                   bool writeReg_, bool writePal_, bool writeNotes_, bool writeTs_ = false, bool autoTs_ = false)
        {
            Cursor oldCursor = Cursor.Current;
            // Each optional section becomes a 0/1 byte for the file header. Regions are written
            // only if any exist, and notes only if they are not empty.
            byte writeRef = (byte)(milRefU16_ != MIL.M_NULL ? 1 : 0);
            byte writeReg = (byte)(writeReg_ && nuGraphics.uGraphics.g_NumRegions > 0 ? 1 : 0);
            byte writePal = (byte)(writePal_ ? 1 : 0);
            byte writeNotes = (byte)(writeNotes_ && npNotes.pNotes.g_Notes != "" ? 1 : 0);
            byte writeTs = (byte)(writeTs_ ? 1 : 0);
            // Saving the main list uses the sequence's background temperature. Any other list uses
            // the current image's temperature.
            double bkgndTempC = list_ == List_milSeqU16 ? g_BkgndTempCSeq : uImage.g_BkgndTempCImage;

            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // An empty list writes nothing and no file is created. The finally block still
                // restores the cursor.
                if (list_.Count == 0) return false;
                if (!uFile.OpenFileStreamForWrite(filename_)) return false;

                // The header records which optional sections follow, and OpenSeq reads those flags
                // to decide what to read.
                uFile.WriteFileHeader(uUtility.g_FileVerMaj, uUtility.g_FileVerMin, uUtility.g_FileVerBld, uUtility.g_FileVerRev, date_,
                                      Convert.ToSingle(bkgndTempC), 1, writeReg, writePal, writeNotes, 0, 0, writeTs, 0, 0);
                // The rate is stored as a single, so a rate such as 1/6 comes back only to single
                // precision.
                uFile.WriteImageGrpHeader((uint)list_.Count, writeRef, Convert.ToSingle(rateHz_));
                foreach (MIL_ID milImage in list_)
                {
                    uFile.WriteMilBufferHeader(milImage);
                    uFile.WriteMilBuffer(milImage);
                }
                // The reference image follows all frames, which is the position where OpenSeq
                // expects it.
                if (writeRef == 1)
                {
                    uFile.WriteMilBufferHeader(milRefU16_);
                    uFile.WriteMilBuffer(milRefU16_);
                }
                if (writeReg == 1) nuGraphics.uGraphics.SaveReg("", false);
                if (writePal == 1) nuPalette.uPalette.SavePal();
                if (writeNotes == 1) npNotes.pNotes.SaveNotes();
                if (writeTs == 1) npTsReview.pTsReview.SaveTs(autoTs_);
                uFile.CloseFileStreamForWrite();
                return true;
            }
            catch (Exception ex)
            {
                // Closes the stream on any failure so that uFile's shared stream is not left open
                // for the next file operation.
                uFile.CloseFileStreamForWrite();
                pException.ProcessException(ex, true);
                return false;
            }
            finally
            {
                Cursor.Current = oldCursor;
            }
        }

        /// <summary>
        /// Reads a file written by SaveSeq and adds its images to list_ (the list owns them). A
        /// reference image becomes the subtraction reference. Regions, palette and notes are read
        /// when asked for and present. uFile keeps the header values (rate, date, background
        /// temperature) for the caller.
        /// </summary>
        public static bool OpenSeq(string filename_, ref List<MIL_ID> list_, bool showProgress_, bool openReg_, bool openPal_, bool openNotes_)
        {
            Cursor oldCursor = Cursor.Current;
            MIL_ID milImage = MIL.M_NULL;
            int numImages = 0;
            int i = 0;

            try
            {
                // A missing file returns false without a message.
                if (!File.Exists(filename_)) return false;
                Cursor.Current = Cursors.WaitCursor;
                if (!uFile.OpenFileStreamForRead(filename_)) return false;
                // The checks short-circuit in reading order: file header, image group flag, group
                // header, then a non-zero image count. A file without images is rejected with one
                // message.
                if (!uFile.ReadFileHeader() || uFile.g_ImageGrpExistsRead == 0 || !uFile.ReadImageGrpHeader() || uFile.g_ImageNumImagesRead == 0)
                {
                    uFile.CloseFileStreamForRead();
                    uUtility.ShowExclamMessage("No image sequence data is contained in the file.", "\r\n\n" + filename_, "Open Image Sequence");
                    return false;
                }

                numImages = (int)uFile.g_ImageNumImagesRead;
                if (showProgress_) pProgress.ShowformInvoke("Opening Image Sequence", false, false, 0, numImages, 0);
                for (i = 0; i < numImages; i++)
                {
                    // A failed image header gives M_NULL, which the size check below rejects.
                    milImage = uFile.ReadImageHeader() ? uFile.ReadMilBuffer() : MIL.M_NULL;
                    // Every frame must be 16-bit unsigned with the expected size. The first bad
                    // frame stops the whole open.
                    if (!uUtility.CheckOpenedImageSizeBitsType(milImage, 16, uImage.E_DataType.unsigned))
                    {
                        if (milImage != MIL.M_NULL) MIL.MbufFree(milImage);
                        uFile.CloseFileStreamForRead();
                        uUtility.ShowInfoMessage("The sequence images are not the correct width, height, bit depth, or data type and therefore cannot be opened.", "Open Image Sequence");
                        return false;
                    }
                    list_.Add(milImage);
                    if (showProgress_) pProgress.SetValueInvoke(i + 1);
                }

                // The reference image is copied into uImage.g_milRefU16 and its temporary buffer
                // is freed either way. A valid reference turns subtraction on.
                if (uFile.g_ImageRefExistsRead == 1)
                {
                    milImage = uFile.ReadImageHeader() ? uFile.ReadMilBuffer() : MIL.M_NULL;
                    if (uUtility.CheckOpenedImageSizeBitsType(milImage, 16, uImage.E_DataType.unsigned))
                    {
                        MIL.MbufCopy(milImage, uImage.g_milRefU16);
                        if (uImage.g_SubMode != uImage.E_SubtractMode.on) uImage.Set_SubtractMode(uImage.E_SubtractMode.on);
                    }
                    if (milImage != MIL.M_NULL) MIL.MbufFree(milImage);
                }

                // The optional sections are read in the same order SaveSeq writes them: regions,
                // palette, notes.
                if (openReg_ && uFile.g_RegGrpExistsRead == 1) nuGraphics.uGraphics.OpenReg("", false, true);
                if (openPal_ && uFile.g_PalExistsRead == 1) nuPalette.uPalette.OpenPal();
                if (openNotes_ && uFile.g_NotesExistsRead == 1) npNotes.pNotes.OpenNotes();
                uFile.CloseFileStreamForRead();
                return true;
            }
            catch (Exception ex)
            {
                uFile.CloseFileStreamForRead();
                uUtility.DisplayFileFormatErrorMessage();
                pException.ProcessException(ex, true);
                return false;
            }
            finally
            {
                // The progress form is closed whether the open succeeded, failed or threw.
                if (showProgress_) pProgress.CloseformInvoke();
                Cursor.Current = oldCursor;
            }
        }

        public static void ShowExportSeqMovieWindow()
        {
            npSeqMovie.pSeqMovie.Showform(uMain.VUi);
        }

        //--------------------------------------------------------------------
        // SETTINGS
        //--------------------------------------------------------------------

        public static void SetIni_USeq()
        {
            // Pushes the loaded settings to the controls. Set_SeqButton also checks the
            // continuous-play button.
            SetIni_SeqRecordRateIndex(g_RecordRateIndex);
            SetIni_SeqPlaySpeedIndex(g_PlaySpeedIndex);
            Set_SeqButton(E_SeqButton.contPlay, g_ContinuousIsOn);
        }

        public static void SetIni_SeqRecordRateIndex(E_RecRateInd newIndex_)
        {
            try
            {
                // The L3320 delivers 30 images per second at most.
                if (uCal.g_Core == uCal.E_Core.L3320 && newIndex_ == E_RecRateInd.fps60_8)
                {
                    uUtility.ShowInfoMessage("The record rate cannot be set higher than the maximum frame rate of the camera and will be set to its maximum possible rate.",
                                             "Set Sequence Record Rate");
                    newIndex_ = E_RecRateInd.fps30_4;
                }
                g_RecordRateIndex = newIndex_;
                // The combo box index equals the enum value.
                uMain.VUi.IcboSeqRecordRate_SelectedIndex = (int)g_RecordRateIndex;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        public static void SetIni_SeqPlaySpeedIndex(E_PlaySpeedInd newIndex_)
        {
            try
            {
                g_PlaySpeedIndex = newIndex_;
                uMain.VUi.IcboSeqPlaySpeed_SelectedIndex = (int)g_PlaySpeedIndex;
                // The new speed applies at once during playback. p_tmrPlay is never null here,
                // because startPlaying creates it before setting g_IsPlaying.
                if (g_IsPlaying) p_tmrPlay.Interval = playIntervalMs();
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        public static void LoadINIFixed_Seq(string filename_)
        {
            StringBuilder sb = new StringBuilder(50);
            int count = 0;

            try
            {
                // An empty default makes a missing key fall back to MAX_IMAGES_DEFAULT through the
                // range check. Values outside MAX_IMAGES_MIN..MAX_IMAGES_MAX are also replaced.
                count = GetPrivateProfileString("Fixed_Seq", "MaxImages", "", sb, 50, filename_);
                g_MaxImages = uUtility.CheckInt32Range(uINI.FormatReturnedString(sb, count), "Sequence: Maximum Images",
                                                        MAX_IMAGES_MIN, MAX_IMAGES_MAX, MAX_IMAGES_DEFAULT, true, true);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        public static void SaveINI(string filename_)
        {
            try
            {
                // Enums are stored as integers, and the bool is stored through ToString as "True"
                // or "False".
                WritePrivateProfileString("Seq", "RecordRateIndex", ((int)g_RecordRateIndex).ToString(), filename_);
                WritePrivateProfileString("Seq", "PlaySpeedIndex", ((int)g_PlaySpeedIndex).ToString(), filename_);
                WritePrivateProfileString("Seq", "ContinuousPlay", g_ContinuousIsOn.ToString(), filename_);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        public static void LoadINI(string filename_)
        {
            StringBuilder sb = new StringBuilder(50);
            int count = 0;

            try
            {
                count = GetPrivateProfileString("Seq", "RecordRateIndex", "", sb, 50, filename_);
                // Each value is range-checked against its enum: the record rate against 0 to max −
                // 1, and the play speed against 0 to fastest. A missing or bad entry falls back to
                // its default. Only the globals change here, and SetIni_USeq applies them to the
                // controls.
                g_RecordRateIndex = (E_RecRateInd)uUtility.CheckInt32Range(uINI.FormatReturnedString(sb, count), "Sequence: Record Rate",
                                                        0, (int)E_RecRateInd.max - 1, (int)RECORD_RATE_INDEX_DEFAULT, true, true);
                count = GetPrivateProfileString("Seq", "PlaySpeedIndex", "", sb, 50, filename_);
                g_PlaySpeedIndex = (E_PlaySpeedInd)uUtility.CheckInt32Range(uINI.FormatReturnedString(sb, count), "Sequence: Play Speed",
                                                        0, (int)E_PlaySpeedInd.fastest, (int)PLAY_SPEED_INDEX_DEFAULT, true, true);
                count = GetPrivateProfileString("Seq", "ContinuousPlay", "", sb, 50, filename_);
                g_ContinuousIsOn = uUtility.CheckBoolean(uINI.FormatReturnedString(sb, count), "Sequence: Continuous Play", CONTINUOUS_PLAY_DEFAULT, true, true);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }
    }
}
