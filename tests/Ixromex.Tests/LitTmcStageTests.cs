/*
 * Runs the lock-in thermography, thermal model comparison and stage windows of the live program
 * under xUnit, with all three classes sharing one ProgramFixture through the "Program" collection.
 * Each test drives program code through p.Run, gives opened or closed windows time with p.Pump,
 * and reads the messages the program showed with p.TakeMessages, which the tests also call only to
 * empty the list. Private methods and fields of the windows are reached by reflection and invoked
 * as their buttons and menus would. Every test records the static settings, buffers and files it
 * changes and puts them back in a finally block, because the next test runs against the same
 * program state.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Ixromex.npLitAdvSettings;
using Ixromex.npLitPhase;
using Ixromex.npLitSetup;
using Ixromex.npLitUi;
using Ixromex.npMessages;
using Ixromex.nuCal;
using Ixromex.nvLitUi;
using Matrox.MatroxImagingLibrary;
using Xunit;

namespace Ixromex.Tests
{
    /// <summary>
    /// Lock-in thermography. Without a licence the program allocates no lock-in buffers and hides
    /// the menu, so each test allocates them the way uMil.ProgramStartMilSetup does for a licensed
    /// program, with a camera frame rate of 60 fps (offline the frame rate is 0), and frees them
    /// the way ProgramCloseMilCleanup does.
    /// </summary>
    [Collection("Program")]
    public class LockInTests
    {
        /// <summary>
        /// Shared program instance from the collection fixture; every call into program code goes
        /// through p.Run.
        /// </summary>
        readonly ProgramFixture p;
        public LockInTests(ProgramFixture p) { this.p = p; }

        /// <summary>
        /// Frame size of the camera buffers; every MbufGet and MbufPut below moves an array of
        /// exactly SX * SY elements, so these must match the buffers' dimensions.
        /// </summary>
        const int SX = 640, SY = 480;
        /// <summary>
        /// Settings recorded by Open and written back by Close, so a test can change frequency,
        /// rejection and phase options freely.
        /// </summary>
        int frameRate;
        pLitSetup.E_CycleFreq freq;
        int bins, perBin;
        bool rejection, rejectionAuto, offsetEnable, noiseEnable;
        int phaseOffset;
        double noiseThreshold;
        /// <summary>
        /// Copy of the camera frame as it was before Open, since Feed overwrites that buffer with
        /// synthetic frames.
        /// </summary>
        ushort[] liveFrame = new ushort[SX * SY];
        /// <summary>
        /// Length of the program's message log at Open; MilErrors returns only what was appended
        /// after it.
        /// </summary>
        int milMessages;
        /// <summary>
        /// Each static MIL_ID field of the lock-in classes, mapped to its boxed value from before
        /// Open allocated buffers into it.
        /// </summary>
        readonly Dictionary<FieldInfo, object> milIds = new Dictionary<FieldInfo, object>();

        /// <summary>The lock-in MIL handles (unset without a licence), to be set back after freeing.</summary>
        void KeepMilIds()
        {
            // Walks public and private static fields of both classes and keeps every field typed
            // MIL_ID, so new handles are covered without listing them.
            foreach (Type t in new[] { typeof(pLitUi), typeof(pLitPhase) })
                foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                    if (f.FieldType == typeof(MIL_ID)) milIds[f] = f.GetValue(null);
        }

        /// <summary>Areas of the test object: left third, middle third, right third.</summary>
        static int Area(int x) { return x < SX / 3 ? 0 : x < 2 * SX / 3 ? 1 : 2; }

        /// <summary>
        /// Sets up a lock-in test the way a licensed program start does, shows the lock-in window,
        /// then selects the cycle frequency and clears any earlier test. Close must follow, even
        /// when an assertion fails, to free what this allocates.
        /// </summary>
        void Open(pLitSetup.E_CycleFreq testFreq)
        {
            // Fails early if an earlier test left messages behind, so each later TakeMessages
            // assertion sees only this test's messages.
            Assert.Empty(p.TakeMessages());
            p.Run(() =>
            {
                // Snapshot of every global that Open or the test body changes; Close writes these
                // back in the same groups.
                frameRate = uCal.g_FrameRate; freq = pLitSetup.g_CycleFrequency;
                bins = pLitUi.g_NumBinsInCycle; perBin = pLitUi.g_NumImagesInBinPerCycle;
                rejection = pLitAdvSettings.g_RejectionEnable; rejectionAuto = pLitAdvSettings.g_RejectionAutoEnable;
                offsetEnable = pLitPhase.g_OffsetEnable; phaseOffset = pLitPhase.g_PhaseOffset;
                noiseEnable = pLitPhase.g_NoiseReductionEnable; noiseThreshold = pLitPhase.g_NoiseThreshold;
                // Saves the current camera frame before Feed replaces it.
                MIL.MbufGet(uCal.g_milPreTouchFlipU16, liveFrame);
                // A null message log counts as empty, giving 0.
                milMessages = (pMessages.g_MessageList ?? "").Length;
                // Must run before the allocations below, so the recorded handles are the ones from
                // before Open.
                KeepMilIds();

                // The frame rate is set before ArraySizeInit, the first of the setup calls; with
                // 60 fps the bin count per cycle is 60 divided by the cycle frequency, for example
                // 8 bins at 7.5 Hz and 4 at 15 Hz.
                uCal.g_FrameRate = 60;
                // Same order as a licensed start: array sizes, arrays, MIL buffers, graphics
                // context, graphics list and interactive events, first for the lock-in window's
                // data and then for the phase window's.
                pLitUi.ArraySizeInit();
                pLitUi.InitArrays();
                pLitUi.AllocateMilBuffers();
                pLitUi.SetupGraphicsContextInteraction(MIL.M_ENABLE);
                pLitUi.SetupGraphicsList();
                pLitUi.SetupInteractiveEvents();
                pLitPhase.AllocateMilBuffers();
                pLitPhase.SetupGraphicsContextInteraction(MIL.M_ENABLE);
                pLitPhase.SetupGraphicsList();
                pLitPhase.SetupInteractiveEvents();

                // The window is shown against the main window, as the menu would.
                pLitUi.Showform(uMain.VUi);
            });
            // Lets the window finish loading before the frequency is changed and a new test is set
            // up.
            p.Pump(200);
            p.Run(() =>
            {
                // Setting the frequency through SetIni_ also goes through whatever the setter
                // does, rather than just writing g_CycleFrequency.
                pLitSetup.SetIni_CycleFrequency(testFreq);
                pLitUi.SetupForNewTest();   // a fresh test, as the clear button does
            });
        }

        /// <summary>
        /// Undoes Open: closes the window, frees the lock-in buffers, restores the MIL handles and
        /// settings, clears test data and puts the saved camera frame back.
        /// </summary>
        void Close()
        {
            p.Run(() =>
            {
                // A test may already have closed the window, so Close is only called while it is
                // loaded.
                if (pLitUi.g_FLoaded) pLitUi.g_Form.Close();
                // For each of the phase and lock-in classes, the display image and palette LUT are
                // detached before its buffers are freed; phase goes first.
                pLitPhase.DisassociateDisplayImage(); pLitPhase.DisassociatePaletteLUT(); pLitPhase.FreeMilBuffers();
                pLitUi.DisassociateDisplayImage(); pLitUi.DisassociatePaletteLUT(); pLitUi.FreeMilBuffers();
                // Writes back the handle values KeepMilIds recorded, so these fields hold what
                // they held before Open rather than the ids of buffers just freed.
                foreach (var kv in milIds) kv.Key.SetValue(null, kv.Value);

                // Frequency and frame rate are written directly, while the rejection and phase
                // options below go through their SetIni_ setters.
                pLitSetup.g_CycleFrequency = freq; uCal.g_FrameRate = frameRate;
                pLitUi.g_NumBinsInCycle = bins; pLitUi.g_NumImagesInBinPerCycle = perBin;
                pLitAdvSettings.SetIni_RejectionEnable(rejection); pLitAdvSettings.SetIni_RejectionAutoEnable(rejectionAuto);
                pLitPhase.SetIni_PhaseOffsetEnable(offsetEnable); pLitPhase.SetIni_PhaseOffset(phaseOffset);
                pLitPhase.SetIni_PhaseNoiseReductionEnable(noiseEnable); pLitPhase.SetIni_PhaseNoiseThreshold(noiseThreshold);
                // Clears the test-state flags so the next Open starts with no data in memory.
                pLitUi.g_TestInProgress = pLitUi.g_AnyDataInMemory = pLitUi.g_ImageInEachBin = pLitUi.g_ResultsAvailable = false;
                pLitUi.g_LockinImageCreated = pLitPhase.g_PhaseImageCreated = false;
                // Drops the per-bin arrays and the buffer references built for this test.
                pLitUi.g_BinSum = null; pLitUi.g_NumBinImages = pLitUi.g_NumInCycleBin = null;
                pLitUi.g_milCycleBinSumU32 = pLitUi.g_milStatResultF64 = null;
                // Puts back the camera frame saved by Open.
                MIL.MbufPut(uCal.g_milPreTouchFlipU16, liveFrame);
            });
            p.Pump(100);
        }

        /// <summary>What the start button does once its device checks pass (no instrument, no relays).</summary>
        void StartTest()
        {
            // Invokes the private startTest of the lock-in window directly, which skips the
            // capture check that ClickStartStopTestButton makes.
            p.Run(() => typeof(vLitUi).GetMethod("startTest", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(pLitUi.g_Form, null));
        }

        /// <summary>
        /// Feeds camera frames to the test as uImage does for each captured frame. Each area
        /// follows the heating cycle as amp * cos(360 * bin / bins - lag) counts around a base.
        /// The first two frames fall in the cycle before the first full one (SetupForCycleStart).
        /// </summary>
        void Feed(int frames, double[] amp, double[] lagDeg, int spikeFrame = -1)
        {
            // All frames are produced and processed inside a single p.Run call.
            p.Run(() =>
            {
                // Bin count of the current cycle frequency, as set up by Open.
                int n = pLitUi.g_NumBinsInCycle;
                // One frame array is reused; every pixel is rewritten for each frame.
                ushort[] f = new ushort[SX * SY];
                for (int k = 0; k < frames; k++)
                {
                    // Frame k falls in bin (k + n - 2) mod n; with n = 8 frames 0 and 1 land in
                    // bins 6 and 7, the tail of the cycle before the first full one, and frame 2
                    // starts bin 0. Adding n keeps the value non-negative for k below 2.
                    int bin = (k + n - 2) % n;
                    double[] v = new double[3];
                    // One value per area: the zero count plus 1000, plus 500 on the spike frame,
                    // plus the cosine term. For example, n = 8, bin 1 and lag 135 give cos(45 -
                    // 135 deg) = 0, so the value is the base alone.
                    for (int a = 0; a < 3; a++)
                        v[a] = uCal.g_16Bit0 + 1000 + (k == spikeFrame ? 500 : 0) + amp[a] * Math.Cos(2 * Math.PI * bin / n - lagDeg[a] * Math.PI / 180);
                    for (int y = 0; y < SY; y++)
                        for (int x = 0; x < SX; x++)
                            f[y * SX + x] = (ushort)Math.Round(v[Area(x)]);
                    // Writes the frame where the camera would, then lets the window process it as
                    // it does for each captured frame.
                    MIL.MbufPut(uCal.g_milPreTouchFlipU16, f);
                    pLitUi.g_Form.ProcessNewImage();
                }
            });
        }

        /// <summary>
        /// Copies a float image buffer out through p.Run; the buffer must be SX x SY.
        /// </summary>
        float[] Image(MIL_ID id) { float[] a = new float[SX * SY]; p.Run(() => MIL.MbufGet(id, a)); return a; }

        /// <summary>
        /// Samples the middle row at the horizontal centre of an area, x = 106, 319 and 532 for
        /// areas 0, 1 and 2, each well inside its third.
        /// </summary>
        static float At(float[] img, int area) { return img[SY / 2 * SX + SX / 6 + area * SX / 3]; }

        /// <summary>
        /// Returns the log text appended since Open; Math.Min keeps Substring from throwing if the
        /// log is now shorter than it was then.
        /// </summary>
        string MilErrors() { return p.Run(() => (pMessages.g_MessageList ?? "").Substring(Math.Min(milMessages, (pMessages.g_MessageList ?? "").Length))); }

        /// <summary>
        /// Feeds three cycles of known sinusoids and checks the counts, the amplitude image, the
        /// phase image and the phase display values.
        /// </summary>
        [Fact]
        public void LockInTestOfHeatedFramesGivesTheAmplitudeAndPhaseOfEachArea()
        {
            // 7.5 Hz at 60 fps gives 8 bins per cycle.
            Open(pLitSetup.E_CycleFreq.Hz7_5);
            try
            {
                Assert.True(pLitUi.g_FLoaded);
                Assert.Equal(8, pLitUi.g_NumBinsInCycle);   // 60 fps / 7.5 Hz
                Assert.Empty(p.TakeMessages());
                // With rejection off no frame is dropped, so the counts below are exact.
                p.Run(() => pLitAdvSettings.SetIni_RejectionEnable(false));

                // the start button refuses while the camera is not capturing
                p.Run(() => pLitUi.g_Form.ClickStartStopTestButton());
                // Clicking start with the camera idle must leave the test stopped and show the
                // capture message.
                Assert.False(pLitUi.g_TestInProgress);
                Assert.Contains(p.TakeMessages(), m => m.Contains("You must be capturing images"));

                // Starts the test without the capture check.
                StartTest();
                Assert.True(pLitUi.g_TestInProgress);
                // Two lead-in frames plus three cycles of 8; areas 0 and 2 swing 100 counts
                // lagging 135 deg, area 1 swings 50 counts lagging 225 deg.
                Feed(2 + 3 * 8, new double[] { 100, 50, 100 }, new double[] { 135, 225, 135 });
                // Only the full cycles count, but all 26 frames are accepted, the two lead-in
                // frames included.
                Assert.Equal(3, pLitUi.g_DataCyclesCompleted);
                Assert.Equal(26, pLitUi.g_AcceptedImages);

                // stop, then show the amplitude and the phase images
                p.Run(() => pLitUi.g_Form.ClickStartStopTestButton());
                Assert.False(pLitUi.g_TestInProgress);
                // The stop leaves an image in every bin, which the amplitude and phase views need.
                Assert.True(pLitUi.g_ImageInEachBin);
                // Amplitude is computed before the phase window is opened.
                p.Run(() => pLitUi.g_Form.ClickAmplitudeButton());
                p.Run(() => pLitUi.g_Form.ShowPhase());
                p.Pump(200);
                Assert.True(pLitPhase.g_FLoaded);

                // Square-wave demodulation of a sinusoid: the heated half cycle minus the cooled
                // half, over 4 of 8 bins, gives 2 * amp * |sum of 4 unit phasors 45 deg apart| / 4.
                double gain = 2 * Math.Sqrt(Math.Pow(1 + Math.Cos(Math.PI / 4) + Math.Cos(3 * Math.PI / 4), 2) + Math.Pow(Math.Sin(Math.PI / 4) + 1 + Math.Sin(3 * Math.PI / 4), 2)) / 4;
                float[] amp = Image(pLitUi.g_milRawLockinF32);
                Assert.InRange(At(amp, 0), 100 * gain - 1.5, 100 * gain + 1.5);
                Assert.InRange(At(amp, 1), 50 * gain - 1.5, 50 * gain + 1.5);

                // The phase is the lag behind the heated half cycle (centred on bin 1.5 = 67.5
                // deg), negative, in -360..0 degrees.
                float[] phase = Image(pLitPhase.g_milRawPhaseF32);
                // Lag 135 deg puts area 0 at 67.5 - 135 = -67.5 deg; lag 225 puts area 1 at 67.5 -
                // 225 = -157.5 deg.
                Assert.InRange(At(phase, 0), -67.5 - 0.5, -67.5 + 0.5);
                Assert.InRange(At(phase, 1), -157.5 - 0.5, -157.5 + 0.5);
                // the phase window shows it as (degrees + 360) / 0.01
                ushort[] shown = new ushort[SX * SY];
                // Reads the 16-bit display image of the phase window.
                p.Run(() => MIL.MbufGet(pLitPhase.g_milDispImageU16, shown));
                // Area 0 at -67.5 deg shows (360 - 67.5) * 100 = 29250, within 60 counts.
                Assert.InRange(shown[SY / 2 * SX + SX / 6], (360 - 67.5) * 100 - 60, (360 - 67.5) * 100 + 60);

                // Neither the program nor the MIL error log may have reported anything during the
                // whole test.
                Assert.Empty(p.TakeMessages());
                Assert.Equal("", MilErrors());
            }
            finally { Close(); }
        }

        /// <summary>
        /// Opens the five lock-in tool windows and the phase window, then checks that closing the
        /// lock-in window also closes all six.
        /// </summary>
        [Fact]
        public void LockInToolWindowsOpenOverTheLockInWindowAndCloseWithIt()
        {
            Open(pLitSetup.E_CycleFreq.Hz7_5);
            try
            {
                p.Run(() =>
                {
                    // Every window is shown against the main window, as its menu would show it.
                    pLitSetup.Showform(uMain.VUi);
                    Ixromex.npLitAdvSettings.pLitAdvSettings.Showform(uMain.VUi);
                    Ixromex.npLitAdvSaveExp.pLitAdvSaveExp.Showform(uMain.VUi);
                    Ixromex.npLitOverlayPal.pLitOverlayPal.Showform(uMain.VUi);
                    Ixromex.npLitDepth.pLitDepth.Showform(uMain.VUi);
                    pLitPhase.Showform(uMain.VUi);
                });
                // Gives all six windows time to load before their flags are read.
                p.Pump(300);
                // Order: setup, advanced settings, save/export, overlay palette, depth, phase; the
                // same order is used after closing.
                Assert.Equal(new[] { true, true, true, true, true, true }, new[] { pLitSetup.g_FLoaded, pLitAdvSettings.g_FLoaded,
                    Ixromex.npLitAdvSaveExp.pLitAdvSaveExp.g_FLoaded, Ixromex.npLitOverlayPal.pLitOverlayPal.g_FLoaded,
                    Ixromex.npLitDepth.pLitDepth.g_FLoaded, pLitPhase.g_FLoaded });
                Assert.Empty(p.TakeMessages());
                Assert.Equal("", MilErrors());
                // Only the lock-in window is closed; the other six must follow it.
                p.Run(() => pLitUi.g_Form.Close());
                p.Pump(200);
                Assert.Equal(new[] { false, false, false, false, false, false }, new[] { pLitSetup.g_FLoaded, pLitAdvSettings.g_FLoaded,
                    Ixromex.npLitAdvSaveExp.pLitAdvSaveExp.g_FLoaded, Ixromex.npLitOverlayPal.pLitOverlayPal.g_FLoaded,
                    Ixromex.npLitDepth.pLitDepth.g_FLoaded, pLitPhase.g_FLoaded });
                Assert.Empty(p.TakeMessages());
            }
            finally { Close(); }
        }

        /// <summary>
        /// Runs two cycles, then checks how the phase offset is added and clamped to -360..0 and
        /// how the noise threshold blanks a weak area.
        /// </summary>
        [Fact]
        public void PhaseOffsetIsAddedAndKeptInRangeAndWeakAreasAreBlankedByTheNoiseThreshold()
        {
            Open(pLitSetup.E_CycleFreq.Hz7_5);
            try
            {
                p.Run(() => pLitAdvSettings.SetIni_RejectionEnable(false));
                StartTest();
                // Area 0 lags 135 deg (phase -67.5), area 1 lags 315 deg (67.5 - 315 = -247.5),
                // area 2 has only a 2-count swing.
                Feed(2 + 2 * 8, new double[] { 100, 50, 2 }, new double[] { 135, 315, 135 });
                p.Run(() => pLitUi.g_Form.ClickStartStopTestButton());

                // The phase window must be open, since update calls its handler.
                p.Run(() => pLitUi.g_Form.ShowPhase());
                // Calls the phase window's private Update click handler, which recomputes the raw
                // phase image from the current settings.
                Action update = () => p.Run(() => pLitPhase.g_Form.GetType().GetMethod("btnUpdatePhaseOffset_Click", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(pLitPhase.g_Form, new object[] { null, EventArgs.Empty }));

                // offset +90 (phase window's Update): -67.5 becomes 22.5, held at 0; -247.5 becomes -157.5
                p.Run(() => { pLitPhase.SetIni_PhaseOffsetEnable(true); pLitPhase.SetIni_PhaseOffset(90); });
                update();
                float[] phase = Image(pLitPhase.g_milRawPhaseF32);
                // 22.5 deg is above the 0 ceiling, so exactly 0 is expected.
                Assert.Equal(0f, At(phase, 0));
                Assert.InRange(At(phase, 1), -157.5 - 0.5, -157.5 + 0.5);

                // offset -180 takes -247.5 below -360: held at -360
                p.Run(() => pLitPhase.SetIni_PhaseOffset(-180));
                update();
                phase = Image(pLitPhase.g_milRawPhaseF32);
                // With -180, area 0 becomes -67.5 - 180 = -247.5, still in range.
                Assert.InRange(At(phase, 0), -247.5 - 0.5, -247.5 + 0.5);
                // Area 1 becomes -247.5 - 180 = -427.5, below the floor, so exactly -360.
                Assert.Equal(-360f, At(phase, 1));

                // noise threshold 5: the weak area (lock-in signal below 5 counts) shows -360
                p.Run(() =>
                {
                    // The offset is turned off first, so the phases below are the plain ones.
                    pLitPhase.SetIni_PhaseOffsetEnable(false);
                    pLitPhase.SetIni_PhaseNoiseReductionEnable(true);
                    pLitPhase.SetIni_PhaseNoiseThreshold(5);
                });
                update();
                phase = Image(pLitPhase.g_milRawPhaseF32);
                Assert.InRange(At(phase, 0), -67.5 - 0.5, -67.5 + 0.5);
                Assert.InRange(At(phase, 1), -247.5 - 0.5, -247.5 + 0.5);
                // Area 2's 2-count swing gives about 2 * 1.307 = 2.6 counts of lock-in signal,
                // under the threshold of 5, so it is set to -360; areas 0 and 1, at about 131 and
                // 65, keep their phase.
                Assert.Equal(-360f, At(phase, 2));

                Assert.Empty(p.TakeMessages());
                Assert.Equal("", MilErrors());
            }
            finally { Close(); }
        }

        /// <summary>
        /// Checks that with manual rejection a frame far off the running average drops its whole
        /// cycle from the results.
        /// </summary>
        [Fact]
        public void ACycleWithARejectedFrameIsLeftOutOfTheResults()
        {
            // 15 Hz at 60 fps gives 4 bins per cycle.
            Open(pLitSetup.E_CycleFreq.Hz15);
            try
            {
                Assert.Equal(4, pLitUi.g_NumBinsInCycle);
                p.Run(() =>
                {
                    // Rejection on with automatic mode off.
                    pLitAdvSettings.SetIni_RejectionEnable(true);
                    pLitAdvSettings.SetIni_RejectionAutoEnable(false);
                });
                StartTest();
                // three full cycles; a frame 5 K hotter than the running average in the second
                Feed(2 + 3 * 4, new double[] { 5, 5, 5 }, new double[] { 0, 0, 0 }, spikeFrame: 2 + 4 + 1);
                // Exactly one frame is rejected and the cycle holding it is not counted, leaving 2
                // of the 3 cycles.
                Assert.Equal(1, pLitUi.g_RejectedImages);
                Assert.Equal(2, pLitUi.g_DataCyclesCompleted);
                p.Run(() => pLitUi.g_Form.ClickStartStopTestButton());
                // Every bin holds two images, one from the first and one from the third cycle;
                // neither the lead-in frames nor any frame of the rejected cycle is in a bin.
                Assert.Equal(new[] { 2, 2, 2, 2 }, new[] { pLitUi.g_NumBinImages[0], pLitUi.g_NumBinImages[1], pLitUi.g_NumBinImages[2], pLitUi.g_NumBinImages[3] });
                Assert.Empty(p.TakeMessages());
                Assert.Equal("", MilErrors());
            }
            finally { Close(); }
        }

        /// <summary>
        /// Checks that one initialize cycle is taken from the start of the test and that the data
        /// cycles are counted after it.
        /// </summary>
        [Fact]
        public void InitializeCyclesAreRejectedAndTheDataCyclesFollow()
        {
            Open(pLitSetup.E_CycleFreq.Hz15);
            // Read outside p.Run so the finally block can restore it.
            int init0 = pLitAdvSettings.g_InitCycles;
            try
            {
                p.Run(() =>
                {
                    pLitAdvSettings.SetIni_RejectionEnable(true);
                    pLitAdvSettings.SetIni_RejectionAutoEnable(false);
                    // One initialize cycle before the data cycles.
                    pLitAdvSettings.SetIni_InitCycles(1);
                });
                StartTest();
                // the two frames before the first full cycle make the initialize cycle, three full cycles follow
                Feed(2 + 3 * 4, new double[] { 5, 5, 5 }, new double[] { 0, 0, 0 });
                // Counts are read before the test is stopped.
                int[] counts = { pLitUi.g_InitCyclesCompleted, pLitUi.g_DataCyclesCompleted, pLitUi.g_RejectedImages, pLitUi.g_AcceptedImages };
                p.Run(() => pLitUi.g_Form.ClickStartStopTestButton());
                // 1 initialize cycle, 3 data cycles, 2 rejected frames (the lead-in pair making up
                // the initialize cycle) and 12 accepted frames, 3 cycles of 4.
                Assert.Equal(new[] { 1, 3, 2, 12 }, counts);
                // With no data cycle rejected, each of the 4 bins holds one image per cycle, so 3.
                Assert.Equal(new[] { 3, 3, 3, 3 }, new[] { pLitUi.g_NumBinImages[0], pLitUi.g_NumBinImages[1], pLitUi.g_NumBinImages[2], pLitUi.g_NumBinImages[3] });
                Assert.Empty(p.TakeMessages());
                Assert.Equal("", MilErrors());
            }
            finally { p.Run(() => pLitAdvSettings.SetIni_InitCycles(init0)); Close(); }
        }

        /// <summary>
        /// Checks that Transfer &gt; Overlay as Image copies an updated thermal average into the
        /// main image, and that the grey overlay maps the slider range onto 1..255.
        /// </summary>
        [Fact]
        public void ThermalAverageTransferredAsImageAndAsOverlayKeepsItsLevels()
        {
            Open(pLitSetup.E_CycleFreq.Hz15);
            // Saved copy of the main absolute image, taken inside the first p.Run below and
            // restored in finally.
            ushort[] abs0 = new ushort[SX * SY];
            double min0 = Ixromex.npLitOverlayPal.pLitOverlayPal.g_SliderMinK, max0 = Ixromex.npLitOverlayPal.pLitOverlayPal.g_SliderMaxK;
            bool shutterless0 = Ixromex.npCamOperation.pCamOperation.g_ShutterlessCompEnable;
            try
            {
                // the experimental shutterless compensation of the average uses an operation the MIL stand-in lacks
                p.Run(() => { pLitAdvSettings.SetIni_RejectionEnable(false); Ixromex.npCamOperation.pCamOperation.g_ShutterlessCompEnable = false; });
                StartTest();
                Feed(2 + 2 * 4, new double[] { 100, 50, 25 }, new double[] { 0, 0, 0 });
                p.Run(() => pLitUi.g_Form.ClickStartStopTestButton());

                // Transfer > Overlay as Image while the average is stale: the main image shows the new average
                ushort[] abs = new ushort[SX * SY], avg = new ushort[SX * SY];
                p.Run(() =>
                {
                    MIL.MbufGet(Ixromex.nuImage.uImage.g_milAbsU16, abs0);
                    // Clearing the main image first means an equal image afterwards can only come
                    // from the transfer.
                    MIL.MbufClear(Ixromex.nuImage.uImage.g_milAbsU16, 0);
                    // Marks the average as stale, so the transfer must rebuild it before copying.
                    pLitUi.g_ThermAvgImageNeedsUpdated = true;
                    // Invokes the window's private menu handler with a null sender.
                    typeof(vLitUi).GetMethod("mnuTransferOverlayAsImage_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(pLitUi.g_Form, new object[] { null, EventArgs.Empty });
                    MIL.MbufGet(Ixromex.nuImage.uImage.g_milAbsU16, abs);
                    MIL.MbufGet(pLitUi.g_milThermAvgU16, avg);
                });
                // The average must hold data; an all-zero average would match the cleared image
                // trivially.
                Assert.NotEqual(0, avg.Max());
                Assert.Equal(avg, abs);

                // the grey overlay of an average running from 0 to 10 K over the image is a ramp from 1 to 255
                byte[] overlay = new byte[3 * SX * SY];
                p.Run(() =>
                {
                    ushort[] ramp = new ushort[SX * SY];
                    // Each row runs from 0 K at x = 0 to 10 K at x = 639 above the zero count, in
                    // integer arithmetic; x = 320 gives about 5 K.
                    for (int i = 0; i < ramp.Length; i++) ramp[i] = (ushort)(uCal.g_16Bit0 + 10 * uCal.g_16BitResolution * (i % SX) / (SX - 1));
                    MIL.MbufPut(pLitUi.g_milThermAvgU16, ramp);
                    // Sliders from 0 to 10 K, so the ramp spans the whole overlay scale.
                    Ixromex.npLitOverlayPal.pLitOverlayPal.g_SliderMinK = 0;
                    Ixromex.npLitOverlayPal.pLitOverlayPal.g_SliderMaxK = 10;
                    // Rebuilds the 8-bit overlay from the average buffer just written.
                    pLitUi.CreateThermalAvgImageOverlay(false, false);
                    MIL.MbufGet(pLitUi.g_milThermAvgOverlayU8, overlay);
                });
                // The first pixel of the ramp maps to 1, the last to 255.
                Assert.Equal(new byte[] { 1, 255 }, new[] { overlay[0], overlay[SX - 1] });
                // The middle pixel, about 5 K, must fall near the middle of 1..255.
                Assert.InRange(overlay[SX / 2], 100, 156);
                Assert.Equal("", MilErrors());
            }
            finally
            {
                p.Run(() =>
                {
                    Ixromex.npLitOverlayPal.pLitOverlayPal.g_SliderMinK = min0; Ixromex.npLitOverlayPal.pLitOverlayPal.g_SliderMaxK = max0;
                    Ixromex.npCamOperation.pCamOperation.g_ShutterlessCompEnable = shutterless0;
                    // The saved main image goes back and is processed again without a capture, so
                    // the main display matches it.
                    MIL.MbufPut(Ixromex.nuImage.uImage.g_milAbsU16, abs0);
                    Ixromex.nuImage.uImage.ProcessImage(Ixromex.nuImage.uImage.E_CaptureType.noCapture, false, false, false);
                });
                // Discards any messages the restore produced.
                p.TakeMessages();
                Close();
            }
        }

        /// <summary>
        /// Checks that answering cancel when asked to replace the image sequence leaves the
        /// sequence as it was.
        /// </summary>
        [Fact]
        public void CancellingTheReplaceOfASequenceKeepsItAsItWas()
        {
            Open(pLitSetup.E_CycleFreq.Hz15);
            // Copies the list of sequence buffers so the finally block can put them back.
            List<MIL_ID> held = new List<MIL_ID>(Ixromex.nuSeq.uSeq.List_milSeqU16);
            try
            {
                p.Run(() => pLitAdvSettings.SetIni_RejectionEnable(false));
                StartTest();
                Feed(2 + 2 * 4, new double[] { 100, 50, 25 }, new double[] { 0, 0, 0 });
                p.Run(() => pLitUi.g_Form.ClickStartStopTestButton());
                // Leaves a sequence of one image, so any replacement would change the count.
                p.Run(() => { Ixromex.nuSeq.uSeq.List_milSeqU16.Clear(); Ixromex.nuSeq.uSeq.AddImage(uCal.g_milPreTouchFlipU16); });
                // The answer the fixture gives to the program's message boxes; cancel refuses the
                // replace.
                p.Reply = Ixromex.npMsgBox.pMsgBox.E_Return.cancel;
                // Invokes the private method that builds a sequence from the cycle, which must ask
                // first.
                p.Run(() => typeof(vLitUi).GetMethod("createCycleSequence", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(pLitUi.g_Form, null));
                Assert.Contains(p.TakeMessages(), m => m.Contains("replace the current image sequence"));
                // Still the one image added above.
                Assert.Single(Ixromex.nuSeq.uSeq.List_milSeqU16);
            }
            finally
            {
                // Puts the fixture's answer back to ok for later tests.
                p.Reply = Ixromex.npMsgBox.pMsgBox.E_Return.ok;
                p.Run(() =>
                {
                    // Empties the sequence through the program, then restores the saved buffer
                    // list and resets the slider to 0.
                    Ixromex.nuSeq.uSeq.ClearList();
                    Ixromex.nuSeq.uSeq.List_milSeqU16.AddRange(held);
                    Ixromex.nuSeq.uSeq.Set_SeqSlider(false, 0);
                });
                p.TakeMessages();
                Close();
            }
        }

        /// <summary>
        /// Checks that the binary temperature export holds the same values as the text export, one
        /// 4-byte float per value.
        /// </summary>
        [Fact]
        public void ExportedTemperatureAsImbHoldsTheValuesOfTheTxtExport()
        {
            // A unique temporary text name, and the same name with the .imb extension for the
            // binary export.
            string txt = Path.Combine(Path.GetTempPath(), "ixlit" + Guid.NewGuid().ToString("N") + ".txt"), imb = Path.ChangeExtension(txt, ".imb");
            Open(pLitSetup.E_CycleFreq.Hz15);
            try
            {
                p.Run(() => pLitAdvSettings.SetIni_RejectionEnable(false));
                StartTest();
                Feed(2 + 2 * 4, new double[] { 100, 50, 25 }, new double[] { 0, 0, 0 });
                p.Run(() => pLitUi.g_Form.ClickStartStopTestButton());
                // The export works on the amplitude result, so it is computed first.
                p.Run(() => pLitUi.g_Form.ClickAmplitudeButton());
                // what Export Temperature does with the file its dialog names
                MethodInfo export = typeof(vLitUi).GetMethod("exportTempArray", BindingFlags.NonPublic | BindingFlags.Instance);
                // Both exports run in one p.Run and each must return true.
                Assert.True(p.Run(() => (bool)export.Invoke(pLitUi.g_Form, new object[] { txt }) && (bool)export.Invoke(pLitUi.g_Form, new object[] { imb })));
                // Splits on tabs and newlines and parses every piece, so the text must hold no
                // empty field, trailing separator included.
                double[] t = File.ReadAllText(txt).Split('\t', '\n').Select(double.Parse).ToArray();
                byte[] b = File.ReadAllBytes(imb);
                // One 4-byte single per text value, with nothing else in the file.
                Assert.Equal(t.Length * 4, b.Length);
                // More than two distinct values, so matching a constant image could not pass.
                Assert.True(t.Distinct().Count() > 2);
                // Samples every 97th value; the float is rounded to 2 decimals, as the text is,
                // and compared to 3 digits.
                for (int i = 0; i < t.Length; i += 97) Assert.Equal(t[i], Math.Round(BitConverter.ToSingle(b, 4 * i), 2), 3);
            }
            finally { Close(); File.Delete(txt); File.Delete(imb); }
        }

        /// <summary>
        /// Checks that the lock-in setup file loads back, and that the cycle frequency is kept with
        /// a message while test data is in memory.
        /// </summary>
        [Fact]
        public void LockInSetupLoadsBackButKeepsTheCycleWhileTestDataIsInMemory()
        {
            // Each run uses its own temporary folder, deleted in finally.
            string dir = Path.Combine(Path.GetTempPath(), "ixlit" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string file = Path.Combine(dir, "lit.ini");
            // This test does not call Open, so it saves and restores the values it changes itself.
            pLitSetup.E_CycleFreq f0 = pLitSetup.g_CycleFrequency;
            int time0 = pLitSetup.g_CycleTimeSec, dur0 = pLitSetup.g_TestDuration;
            bool any0 = pLitUi.g_AnyDataInMemory;
            try
            {
                // Discards earlier messages so the Empty check below is about this load only.
                p.TakeMessages();
                p.Run(() =>
                {
                    pLitSetup.g_CycleFrequency = pLitSetup.E_CycleFreq.Hz2_5;
                    // Saved values that differ from the ones set before the load, so the load must
                    // change them.
                    pLitSetup.g_CycleTimeSec = 7; pLitSetup.g_TestDuration = 120;
                    pLitSetup.SaveINI(file);
                    pLitSetup.g_CycleFrequency = pLitSetup.E_CycleFreq.Hz1; pLitSetup.g_TestDuration = 10;
                    // The first load must bring back 2.5 Hz, 7 s and 120.
                    pLitSetup.LoadINI(file, false);
                });
                Assert.Equal(pLitSetup.E_CycleFreq.Hz2_5, pLitSetup.g_CycleFrequency);
                Assert.Equal(7, pLitSetup.g_CycleTimeSec);
                Assert.Equal(120, pLitSetup.g_TestDuration);
                Assert.Empty(p.TakeMessages());

                // with test data in memory the cycle frequency stays, the rest loads
                p.Run(() =>
                {
                    // 5 Hz and 10 are set so each result below shows whether the file was applied.
                    pLitSetup.g_CycleFrequency = pLitSetup.E_CycleFreq.Hz5; pLitSetup.g_TestDuration = 10;
                    // Marks test data as present, which blocks the frequency change.
                    pLitUi.g_AnyDataInMemory = true;
                    pLitSetup.LoadINI(file, false);
                });
                Assert.Equal(pLitSetup.E_CycleFreq.Hz5, pLitSetup.g_CycleFrequency);
                Assert.Equal(120, pLitSetup.g_TestDuration);
                // The refusal is shown as a message.
                Assert.Contains(p.TakeMessages(), m => m.Contains("Cycle Frequency cannot be changed"));
            }
            finally
            {
                p.Run(() =>
                {
                    pLitSetup.g_CycleFrequency = f0; pLitSetup.g_CycleTimeSec = time0; pLitSetup.g_TestDuration = dur0;
                    pLitUi.g_AnyDataInMemory = any0;
                });
                Directory.Delete(dir, true);
            }
        }
    }
    /// <summary>
    /// Thermal model comparison. The window (vTmcUi) cannot be built under Mono: its field
    /// p_DataConnection = new OleDbConnection() throws NotImplementedException, so projects, the
    /// test history and the model/fault groups (all kept in TMC.mdb) are out of reach. The
    /// comparison itself works on image lists held by the window; it is run here on a window
    /// object made without its constructor (its lists given empty), which is the program's own
    /// code minus the database.
    /// </summary>
    [Collection("Program")]
    public class TmcTests
    {
        readonly ProgramFixture p;
        public TmcTests(ProgramFixture p) { this.p = p; }

        const int SX = 640, SY = 480;
        static readonly BindingFlags All = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        /// <summary>
        /// Makes a comparison window without running its constructor, so all its fields start null
        /// or zero.
        /// </summary>
        static object NewComparisonWindow()
        {
            object w = System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(Ixromex.nvTmcUi.vTmcUi));
            GC.SuppressFinalize(w);   // never built, so never disposed
            // Every List<> field declared on the window gets a new empty list, so the comparison
            // methods can add to them; other fields, controls among them, stay null.
            foreach (FieldInfo f in typeof(Ixromex.nvTmcUi.vTmcUi).GetFields(All | BindingFlags.DeclaredOnly))
                if (f.FieldType.IsGenericType && f.FieldType.GetGenericTypeDefinition() == typeof(List<>))
                    f.SetValue(w, Activator.CreateInstance(f.FieldType));
            return w;
        }

        /// <summary>
        /// Reads a field of the window by name; a wrong name makes GetField return null and the
        /// call throw.
        /// </summary>
        static T Field<T>(object w, string name) { return (T)typeof(Ixromex.nvTmcUi.vTmcUi).GetField(name, All).GetValue(w); }

        /// <summary>
        /// Invokes a method of the window by name with the given arguments; a name that is
        /// overloaded makes GetMethod throw.
        /// </summary>
        static object Call(object w, string name, params object[] args)
        {
            return typeof(Ixromex.nvTmcUi.vTmcUi).GetMethod(name, All).Invoke(w, args);
        }

        /// <summary>A sequence whose frame k is base + rise[k] everywhere, with optional spots.</summary>
        static List<MIL_ID> Sequence(int[] rise, Func<int, int, int, int> spot = null)
        {
            // The caller owns every buffer returned and must free each with MbufFree.
            List<MIL_ID> seq = new List<MIL_ID>();
            // One array is reused for all frames; every pixel is rewritten each time.
            ushort[] img = new ushort[SX * SY];
            for (int k = 0; k < rise.Length; k++)
            {
                MIL_ID b = MIL.M_NULL;
                // One 16-bit unsigned image buffer per frame on the program's MIL system.
                MIL.MbufAlloc2d(Ixromex.nuMil.uMil.g_milSystem, SX, SY, 16 + MIL.M_UNSIGNED, MIL.M_IMAGE + MIL.M_PROC, ref b);
                for (int y = 0; y < SY; y++)
                    for (int x = 0; x < SX; x++)
                        img[y * SX + x] = (ushort)(uCal.g_16Bit0 + 2000 + (spot == null ? rise[k] : spot(k, x, y)));
                MIL.MbufPut(b, img);
                seq.Add(b);
            }
            return seq;
        }

        /// <summary>
        /// Builds a small-group model from two good sequences and compares a third sequence with
        /// it; only pixels outside the model's limits must show a change.
        /// </summary>
        [Fact]
        public void TestSequenceComparedWithASmallGroupModelShowsOnlyTheChangeOutsideTheModelLimits()
        {
            p.TakeMessages();
            // Saved because the comparison may change the subtract mode and the reference image,
            // both restored in finally.
            var sub0 = Ixromex.nuImage.uImage.g_SubMode;
            ushort[] ref0 = new ushort[SX * SY];
            int sens0 = Ixromex.npTmcModel.pTmcModel.g_SmallGroupSensitivity, tol0 = Ixromex.npTmcModel.pTmcModel.g_SpatialTolerance;
            double noise0 = Ixromex.npTmcModel.pTmcModel.g_NoiseLevel;
            var size0 = Ixromex.npTmcModel.pTmcModel.g_GroupSize;
            object w = NewComparisonWindow();
            // Every buffer this test allocates, freed in finally.
            List<MIL_ID> mine = new List<MIL_ID>();
            try
            {
                float[][] results = p.Run(() =>
                {
                    MIL.MbufGet(Ixromex.nuImage.uImage.g_milRefU16, ref0);
                    Ixromex.npTmcModel.pTmcModel.g_GroupSize = Ixromex.npTmcModel.pTmcModel.E_GroupSize.smallGroup;
                    Ixromex.npTmcModel.pTmcModel.g_SmallGroupSensitivity = 9;   // limits widened by 10 % of the change
                    Ixromex.npTmcModel.pTmcModel.g_NoiseLevel = 1;              // but by at least 1 K (100 counts)
                    Ixromex.npTmcModel.pTmcModel.g_SpatialTolerance = 0;

                    // model group: two good parts warming by 0/100/200 and 0/200/2000 counts
                    var groups = Field<List<List<MIL_ID>>>(w, "list_MilModelGroupU16");
                    var ids = Field<List<string>>(w, "list_ModelGroupID");
                    groups.Add(Sequence(new[] { 0, 100, 200 })); ids.Add("good 1");
                    groups.Add(Sequence(new[] { 0, 200, 2000 })); ids.Add("good 2");
                    foreach (var g in groups) mine.AddRange(g);
                    // Builds the small-group high and low limits from the two model sequences.
                    Call(w, "createSmallModel");

                    // part under test: warms by 0/150/1000, with a hot spot (+2800) and a cold
                    // spot (+0) in the last frame
                    List<MIL_ID> test = Sequence(new[] { 0, 150, 1000 }, (k, x, y) =>
                        k == 2 && x >= 100 && x < 110 && y >= 100 && y < 110 ? 2800 :
                        k == 2 && x >= 300 && x < 310 && y >= 100 && y < 110 ? 0 : new[] { 0, 150, 1000 }[k]);
                    mine.AddRange(test);
                    // Arguments: test name, the sequence, the first e_TestType value and false.
                    object[] args = { "part", test, Enum.ToObject(typeof(Ixromex.nvTmcUi.vTmcUi).GetNestedType("e_TestType", All), 0), false };
                    Call(w, "performComparison", args);

                    // Result images are copied into float arrays inside p.Run, before the finally
                    // block clears the window's lists.
                    var res = Field<List<MIL_ID>>(w, "list_MilResultsF32");
                    float[][] r = new float[res.Count][];
                    for (int k = 0; k < res.Count; k++) { r[k] = new float[SX * SY]; MIL.MbufGet(res[k], r[k]); }
                    return r;
                });

                // Frame 2 limits: high 2000 + max(10 % of 2000, 100) = 2200, low 200 - 100 = 100
                // (as changes since the first frame, around the zero count).
                int zero = uCal.g_16Bit0;
                // Frame 1 limits are 200 + 100 = 300 and 100 - 100 = 0, so the 150 rise there is
                // inside; the 1000 rise in frame 2 lies between 100 and 2200.
                Assert.Equal(3, results.Length);
                // A background pixel sits at the zero count in every result, meaning no change
                // outside the limits.
                Assert.Equal(new float[] { zero, zero, zero }, new[] { results[0][5 * SX + 5], results[1][5 * SX + 5], results[2][5 * SX + 5] });
                // The 2800 spot exceeds the 2200 high limit by 600.
                Assert.Equal(zero + (2800 - 2200), results[2][105 * SX + 105]);   // above the high limit
                // The spot with no rise is 100 below the low limit.
                Assert.Equal(zero + (0 - 100), results[2][105 * SX + 305]);       // below the low limit
                Assert.Empty(p.TakeMessages());
            }
            finally
            {
                p.Run(() =>
                {
                    // Clears the window's result and limit lists before the test's own buffers are
                    // freed.
                    Call(w, "clearTestResultsList");
                    Call(w, "clearHighAndLowLimits");
                    Call(w, "clearModelLimits");
                    foreach (MIL_ID b in mine) MIL.MbufFree(b);
                    Ixromex.npTmcModel.pTmcModel.g_GroupSize = size0;
                    Ixromex.npTmcModel.pTmcModel.g_SmallGroupSensitivity = sens0;
                    Ixromex.npTmcModel.pTmcModel.g_NoiseLevel = noise0;
                    Ixromex.npTmcModel.pTmcModel.g_SpatialTolerance = tol0;
                    Ixromex.nuImage.uImage.Set_SubtractMode(sub0);
                    MIL.MbufPut(Ixromex.nuImage.uImage.g_milRefU16, ref0);
                });
            }
        }

        /// <summary>
        /// Checks that a spot above zero is rated against the high limit when failure sites are
        /// analyzed.
        /// </summary>
        [Fact]
        public void FailSiteAboveZeroIsRatedAgainstTheHighLimit()
        {
            p.TakeMessages();
            object w = NewComparisonWindow();
            // Read outside p.Run for building the limits and the image.
            int zero = uCal.g_16Bit0, res = uCal.g_16BitResolution;
            ushort[] final0 = new ushort[SX * SY];
            int index0 = Ixromex.nuSeq.uSeq.g_ImageIndex, radius0 = Ixromex.npTmcModel.pTmcModel.g_FailSiteRadius;
            List<MIL_ID> mine = new List<MIL_ID>();
            try
            {
                List<double> severity = p.Run(() =>
                {
                    MIL.MbufGet(Ixromex.nuImage.uImage.g_milFinalU16, final0);
                    // The label the analysis writes to is null on the unbuilt window, so a new one
                    // is set.
                    typeof(Ixromex.nvTmcUi.vTmcUi).GetField("lblFailSiteMessage", All).SetValue(w, new System.Windows.Forms.Label());
                    Ixromex.nuSeq.uSeq.g_ImageIndex = 0;
                    // Index 0 selects the one limit frame; radius 0 is set for the site analysis.
                    Ixromex.npTmcModel.pTmcModel.g_FailSiteRadius = 0;
                    // limits 2 K above and 1 K below zero; a 10 x 10 spot 6 K above zero
                    var hi = Field<List<MIL_ID>>(w, "list_MilHiLimModelU16");
                    var lo = Field<List<MIL_ID>>(w, "list_MilLoLimModelU16");
                    // Sequence adds 2000, so these rises give limits of exactly 2 K above and 1 K
                    // below the zero count.
                    hi.AddRange(Sequence(new[] { 2 * res - 2000 })); lo.AddRange(Sequence(new[] { -res - 2000 }));
                    mine.Add(hi[0]); mine.Add(lo[0]);
                    ushort[] img = new ushort[SX * SY];
                    for (int y = 0; y < SY; y++)
                        for (int x = 0; x < SX; x++)
                            img[y * SX + x] = (ushort)(zero + (x >= 100 && x < 110 && y >= 100 && y < 110 ? 6 * res : 0));
                    MIL.MbufPut(Ixromex.nuImage.uImage.g_milFinalU16, img);
                    Call(w, "AnalyzeFailureSites");
                    // The severity list is copied so it stays readable after the blob buffer is
                    // freed.
                    return new List<double>(Field<List<double>>(w, "List_ParticleSeverity"));
                });
                // 6 K against the high limit of 2 K (+ 0.1): 6 / 2.1 * 6
                Assert.Single(severity);
                // 6 / 2.1 * 6 is about 17.143.
                Assert.Equal(6 / 2.1 * 6, severity[0], 3);
                Assert.Empty(p.TakeMessages());
            }
            finally
            {
                p.Run(() =>
                {
                    // Frees the blob result the analysis made, then the limit buffers.
                    Call(w, "FreeMilBlobResultBuffer");
                    foreach (MIL_ID b in mine) MIL.MbufFree(b);
                    MIL.MbufPut(Ixromex.nuImage.uImage.g_milFinalU16, final0);
                    Ixromex.nuSeq.uSeq.g_ImageIndex = index0;
                    Ixromex.npTmcModel.pTmcModel.g_FailSiteRadius = radius0;
                });
            }
        }

        /// <summary>
        /// Checks that Test History opens from the comparison window owned by the main window, and
        /// that it reopens where it was closed.
        /// </summary>
        [Fact]
        public void TestHistoryWindowOpensFromTheComparisonWindowAndReopensWhereItWasClosed()
        {
            p.TakeMessages();
            int top0 = Ixromex.npTmcHistory.pTmcHistory.g_WindowTop, left0 = Ixromex.npTmcHistory.pTmcHistory.g_WindowLeft;
            // The remember-location preference is saved and set to true, since the reopen position
            // depends on it.
            bool rem0 = Ixromex.npUserPref.pUserPref.g_RemWindowLocAndSize;
            object w = NewComparisonWindow();
            try
            {
                p.Run(() =>
                {
                    Ixromex.npUserPref.pUserPref.g_RemWindowLocAndSize = true;
                    // The menu handler is called on the unbuilt window with a null sender.
                    Call(w, "mnuTestHistory_Click", null, EventArgs.Empty);
                    Assert.True(Ixromex.npTmcHistory.pTmcHistory.g_FLoaded);
                    Assert.Same(uMain.VUi, Ixromex.npTmcHistory.pTmcHistory.g_Form.Owner);
                    // Moves the window so that its closing position differs from where it opened.
                    Ixromex.npTmcHistory.pTmcHistory.g_Form.Location = new System.Drawing.Point(60, 50);
                    Ixromex.npTmcHistory.pTmcHistory.g_Form.Close();
                    Assert.False(Ixromex.npTmcHistory.pTmcHistory.g_FLoaded);
                    Call(w, "mnuTestHistory_Click", null, EventArgs.Empty);
                    // The reopened window is at the closing position.
                    Assert.Equal(new System.Drawing.Point(60, 50), Ixromex.npTmcHistory.pTmcHistory.g_Form.Location);
                });
                Assert.Empty(p.TakeMessages());
            }
            finally
            {
                p.Run(() =>
                {
                    if (Ixromex.npTmcHistory.pTmcHistory.g_FLoaded) Ixromex.npTmcHistory.pTmcHistory.g_Form.Close();
                    // The closing position is written into these globals, so they are put back.
                    Ixromex.npTmcHistory.pTmcHistory.g_WindowTop = top0;
                    Ixromex.npTmcHistory.pTmcHistory.g_WindowLeft = left0;
                    Ixromex.npUserPref.pUserPref.g_RemWindowLocAndSize = rem0;
                });
            }
        }

        /// <summary>
        /// Checks the six analysis rates for several camera cores, and that the time window shows
        /// the stored rate and keeps the one picked there.
        /// </summary>
        [Fact]
        public void AnalysisRateFollowsTheCameraCoreAndOfflineOnlyTheSlowRatesRemain()
        {
            var core0 = uCal.g_Core;
            var rate0 = Ixromex.npTmcTime.pTmcTime.g_AnalysisRateIndex;
            try
            {
                // Sets the core, then reads the rate for each of the six rate indices, 0 to 5, in
                // one p.Run.
                double[] Rates(uCal.E_Core core)
                {
                    return p.Run(() =>
                    {
                        uCal.g_Core = core;
                        double[] r = new double[6];
                        for (int i = 0; i < 6; i++) r[i] = Ixromex.npTmcUi.pTmcUi.GetAnalysisRate((Ixromex.npTmcTime.pTmcTime.E_AnalRateInd)i);
                        return r;
                    });
                }
                // The first three rates depend on the core; the last three are 1 per second, 1 per
                // 6 s and 1 per 60 s for every core.
                Assert.Equal(new[] { 60, 30, 10, 1, 1 / 6.0, 1 / 60.0 }, Rates(uCal.E_Core.Pico640));
                Assert.Equal(new[] { 30, 30, 10, 1, 1 / 6.0, 1 / 60.0 }, Rates(uCal.E_Core.L3320));
                Assert.Equal(new[] { 8, 4, 2, 1, 1 / 6.0, 1 / 60.0 }, Rates(uCal.E_Core.Atom640_75));
                // With no core the three camera rates are 0, so offline only the slow rates are
                // left.
                Assert.Equal(new[] { 0, 0, 0, 1, 1 / 6.0, 1 / 60.0 }, Rates(uCal.E_Core.none_));

                // the time window shows the stored rate, and the rate picked there is the one kept
                p.TakeMessages();
                // Checked for one camera core and for none, so the choice works offline too.
                foreach (uCal.E_Core core in new[] { uCal.E_Core.L3320, uCal.E_Core.none_ })
                {
                    string[] shown = p.Run(() =>
                    {
                        uCal.g_Core = core;
                        // The stored rate is set before the window opens, so the combo box must
                        // show it.
                        Ixromex.npTmcTime.pTmcTime.g_AnalysisRateIndex = Ixromex.npTmcTime.pTmcTime.E_AnalRateInd.fps1;
                        Ixromex.npTmcTime.pTmcTime.Showform(uMain.VUi);
                        var cbo = (System.Windows.Forms.ComboBox)typeof(Ixromex.nvTmcTime.vTmcTime).GetField("cboAnalysisRate", All).GetValue(Ixromex.npTmcTime.pTmcTime.g_Form);
                        string before = cbo.Text;
                        // Setting SelectedIndex in code does not raise SelectionChangeCommitted,
                        // so the handler is invoked next as a user's pick would raise it.
                        cbo.SelectedIndex = cbo.Items.IndexOf("10/min");
                        typeof(Ixromex.nvTmcTime.vTmcTime).GetMethod("cboAnalysisRate_SelectionChangeCommitted", All).Invoke(Ixromex.npTmcTime.pTmcTime.g_Form, new object[] { cbo, EventArgs.Empty });
                        string after = cbo.Text;
                        // The window is closed inside the same call, before the next core.
                        Ixromex.npTmcTime.pTmcTime.g_Form.Close();
                        return new[] { before, after };
                    });
                    Assert.Equal(new[] { "1/sec", "10/min" }, shown);
                    // The picked rate is stored in the global.
                    Assert.Equal(Ixromex.npTmcTime.pTmcTime.E_AnalRateInd.fpm10, Ixromex.npTmcTime.pTmcTime.g_AnalysisRateIndex);
                    Assert.Empty(p.TakeMessages());
                }
            }
            finally
            {
                p.Run(() =>
                {
                    if (Ixromex.npTmcTime.pTmcTime.g_FLoaded) Ixromex.npTmcTime.pTmcTime.g_Form.Close();
                    uCal.g_Core = core0;
                    Ixromex.npTmcTime.pTmcTime.g_AnalysisRateIndex = rate0;
                });
            }
        }

        /// <summary>
        /// Checks that the time and overheat settings save and load back, and that out-of-range
        /// values are reported and replaced by defaults.
        /// </summary>
        [Fact]
        public void TimeAndOverheatSettingsLoadBackAndOutOfRangeValuesFallBackToDefaults()
        {
            string dir = Path.Combine(Path.GetTempPath(), "ixtmc" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string file = Path.Combine(dir, "tmc.ini");
            int time0 = Ixromex.npTmcTime.pTmcTime.g_TestTimeSec;
            var rate0 = Ixromex.npTmcTime.pTmcTime.g_AnalysisRateIndex;
            bool oh0 = Ixromex.npTmcOverheat.pTmcOverheat.g_OverheatEnabled;
            double th0 = Ixromex.npTmcOverheat.pTmcOverheat.g_OverheatThreshold;
            int ot0 = Ixromex.npTmcOverheat.pTmcOverheat.g_OverheatTestTime;
            try
            {
                p.TakeMessages();
                p.Run(() =>
                {
                    // 3725 s is inside the valid test time range.
                    Ixromex.npTmcTime.pTmcTime.SetIni_TestTime(3725);
                    Ixromex.npTmcTime.pTmcTime.SetIni_AnalysisRateIndex(Ixromex.npTmcTime.pTmcTime.E_AnalRateInd.fpm10);
                    Ixromex.npTmcOverheat.pTmcOverheat.SetIni_OverheatProtectionEnabled(true);
                    Ixromex.npTmcOverheat.pTmcOverheat.SetIni_OverheatThreshold(40);
                    Ixromex.npTmcOverheat.pTmcOverheat.SetIni_OverheatTestTime(12);
                    // Both classes write into the same file, each in its own section.
                    Ixromex.npTmcTime.pTmcTime.SaveINI(file);
                    Ixromex.npTmcOverheat.pTmcOverheat.SaveINI(file);
                    // Other values are set before loading, so every assertion below shows the load
                    // took effect.
                    Ixromex.npTmcTime.pTmcTime.SetIni_TestTime(30);
                    Ixromex.npTmcTime.pTmcTime.SetIni_AnalysisRateIndex(Ixromex.npTmcTime.pTmcTime.E_AnalRateInd.fps1);
                    Ixromex.npTmcOverheat.pTmcOverheat.SetIni_OverheatProtectionEnabled(false);
                    Ixromex.npTmcOverheat.pTmcOverheat.SetIni_OverheatThreshold(25);
                    Ixromex.npTmcTime.pTmcTime.LoadINI(file, false);
                    Ixromex.npTmcOverheat.pTmcOverheat.LoadINI(file);
                });
                Assert.Equal(3725, Ixromex.npTmcTime.pTmcTime.g_TestTimeSec);
                Assert.Equal(Ixromex.npTmcTime.pTmcTime.E_AnalRateInd.fpm10, Ixromex.npTmcTime.pTmcTime.g_AnalysisRateIndex);
                Assert.True(Ixromex.npTmcOverheat.pTmcOverheat.g_OverheatEnabled);
                Assert.Equal(40, Ixromex.npTmcOverheat.pTmcOverheat.g_OverheatThreshold);
                Assert.Equal(12, Ixromex.npTmcOverheat.pTmcOverheat.g_OverheatTestTime);
                Assert.Empty(p.TakeMessages());

                // a fractional threshold, as a Fahrenheit entry gives, loads back as saved
                p.Run(() =>
                {
                    // A fractional threshold must survive save and load.
                    Ixromex.npTmcOverheat.pTmcOverheat.SetIni_OverheatThreshold(37.5);
                    Ixromex.npTmcOverheat.pTmcOverheat.SaveINI(file);
                    Ixromex.npTmcOverheat.pTmcOverheat.SetIni_OverheatThreshold(25);
                    Ixromex.npTmcOverheat.pTmcOverheat.LoadINI(file);
                });
                Assert.Equal(37.5, Ixromex.npTmcOverheat.pTmcOverheat.g_OverheatThreshold);
                Assert.Empty(p.TakeMessages());

                // a test time beyond 89999 s, a rate index past fpm1 and a threshold past 100 C
                int log0 = (pMessages.g_MessageList ?? "").Length;
                // A file written by hand with out-of-range values in both sections.
                File.WriteAllText(file, "[TmcTime]\r\nTestTime=90000\r\nAnalysisRateIndex=6\r\n[TmcOverheat]\r\nOverheatEnabled=True\r\nOverheatThreshold=150\r\nOverheatTestTime=12\r\n");
                p.Run(() =>
                {
                    Ixromex.npTmcTime.pTmcTime.LoadINI(file, false);
                    Ixromex.npTmcOverheat.pTmcOverheat.LoadINI(file);
                });
                // Before this load the values were 3725, fpm10 and 37.5, so 30, fps1 and 25 come
                // from the fallback, not from the values that were set.
                Assert.Equal(30, Ixromex.npTmcTime.pTmcTime.g_TestTimeSec);
                Assert.Equal(Ixromex.npTmcTime.pTmcTime.E_AnalRateInd.fps1, Ixromex.npTmcTime.pTmcTime.g_AnalysisRateIndex);
                Assert.Equal(25, Ixromex.npTmcOverheat.pTmcOverheat.g_OverheatThreshold);
                string log = (pMessages.g_MessageList ?? "").Substring(log0);
                // Each bad value is named in the log with its setting and the value found.
                Assert.Contains("\"Thermal Model Comparison: Test Time\" has the value \"90000\", which is not valid", log);
                Assert.Contains("\"Thermal Model Comparison: Analysis Rate\" has the value \"6\", which is not valid", log);
                Assert.Contains("\"Thermal Model Comparison: Overheat Protection Threshold\" has the value \"150\", which is not valid", log);
            }
            finally
            {
                p.Run(() =>
                {
                    Ixromex.npTmcTime.pTmcTime.g_TestTimeSec = time0;
                    Ixromex.npTmcTime.pTmcTime.g_AnalysisRateIndex = rate0;
                    Ixromex.npTmcOverheat.pTmcOverheat.g_OverheatEnabled = oh0;
                    Ixromex.npTmcOverheat.pTmcOverheat.g_OverheatThreshold = th0;
                    Ixromex.npTmcOverheat.pTmcOverheat.g_OverheatTestTime = ot0;
                });
                Directory.Delete(dir, true);
            }
        }
    }

    /// <summary>
    /// Linear stages, the thermal stage and positioning blocks. The stages are serial-port
    /// devices; with no port present the program's own error paths apply, and the logic that
    /// needs no device (settings, units, move order, block layout) is tested directly.
    /// </summary>
    [Collection("Program")]
    public class StageTests
    {
        readonly ProgramFixture p;
        public StageTests(ProgramFixture p) { this.p = p; }

        /// <summary>
        /// Flags for finding private and public instance members by reflection.
        /// </summary>
        static readonly BindingFlags All = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        /// <summary>
        /// Looks up the method on the form's runtime type and invokes it; an overloaded name makes
        /// GetMethod throw.
        /// </summary>
        static object Call(object form, string name, params object[] args)
        {
            return form.GetType().GetMethod(name, All).Invoke(form, args);
        }

        /// <summary>
        /// Temporary folder and backup file of the current test, set by KeepStageSettings.
        /// </summary>
        string dir;
        string backup;

        /// <summary>Keeps the stage settings as they are, to be put back by RestoreStageSettings.</summary>
        void KeepStageSettings()
        {
            dir = Path.Combine(Path.GetTempPath(), "ixstage" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            backup = Path.Combine(dir, "backup.ini");
            // Writes every stage setting to the backup file.
            p.Run(() => nuINI.uINI.SaveStage_All(backup, true));
        }

        /// <summary>
        /// Loads the backup, keeps g_INIParameterReplacement as it was across the load, and sets up
        /// the stage settings window state again.
        /// </summary>
        void RestoreStageSettings()
        {
            p.Run(() =>
            {
                var mode = nuINI.uINI.g_INIParameterReplacement;
                nuINI.uINI.LoadStage_All(backup);
                nuINI.uINI.g_INIParameterReplacement = mode;
                Ixromex.npStageSetup.pStageSetup.SetIni_vStageSetup();
            });
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// Checks that linear stage settings saved to a stage file load back, with the 200 mil
        /// lead-screw pitch as a pitch value in millimetres.
        /// </summary>
        [Fact]
        public void LinearStageSettingsSavedToTheStageFileComeBackWithTheirLeadScrewPitchInMillimetres()
        {
            p.TakeMessages();
            KeepStageSettings();
            try
            {
                // Inside the test folder, so RestoreStageSettings deletes it.
                string file = Path.Combine(dir, "stages.ostg");
                p.Run(() =>
                {
                    // Index (0, 1) is used throughout; location 3 gets a name, steps and set flag.
                    Ixromex.npStageSetup.pStageSetup.SetIni_EnableLinearStage(0, 1, true);
                    Ixromex.npStageSetup.pStageSetup.SetIni_StageName(0, 1, "Camera Z");
                    Ixromex.npStageSetup.pStageSetup.SetIni_Pitch(0, 1, Ixromex.npStageSetup.pStageSetup.E_Pitch._200_mil);
                    Ixromex.npStageSetup.pStageSetup.SetIni_Orientation(0, 1, Ixromex.npStageSetup.pStageSetup.E_Orientation.up_down);
                    Ixromex.npStageUi.pStageUi.SetIni_LocName(3, "Probe card");
                    Ixromex.npStageUi.pStageUi.SetIni_LocSteps(0, 1, 3, 12345);
                    Ixromex.npStageUi.pStageUi.SetIni_LocSet(3, true);
                    Ixromex.npStageUi.pStageUi.SetIni_Increment(0, 1, 2.5);
                    Ixromex.npStageAdv.pStageAdv.SetIni_OrientPriority(Ixromex.npStageSetup.pStageSetup.E_Orientation.up_down);
                    Ixromex.npStageAdv.pStageAdv.SetIni_LocStage(0, 1, true);
                    nuINI.uINI.SaveStage_All(file, true);

                    // Each value saved above is changed, so every assertion shows the load brought
                    // it back.
                    Ixromex.npStageSetup.pStageSetup.SetIni_EnableLinearStage(0, 1, false);
                    Ixromex.npStageSetup.pStageSetup.SetIni_StageName(0, 1, "x");
                    Ixromex.npStageSetup.pStageSetup.SetIni_Pitch(0, 1, Ixromex.npStageSetup.pStageSetup.E_Pitch._1_mm);
                    Ixromex.npStageUi.pStageUi.SetIni_LocName(3, "");
                    Ixromex.npStageUi.pStageUi.SetIni_LocSteps(0, 1, 3, 0);
                    Ixromex.npStageUi.pStageUi.SetIni_LocSet(3, false);
                    Ixromex.npStageUi.pStageUi.SetIni_Increment(0, 1, 1);
                    Ixromex.npStageAdv.pStageAdv.SetIni_LocStage(0, 1, false);

                    // as the program start loads the stage file; the stage window then sets up
                    nuINI.uINI.LoadStage_All(file);
                    Ixromex.npStageSetup.pStageSetup.SetIni_vStageSetup();
                });
                Assert.True(Ixromex.npStageSetup.pStageSetup.g_EnableLinearStage[0, 1]);
                Assert.Equal("Camera Z", Ixromex.npStageSetup.pStageSetup.g_StageName[0, 1]);
                Assert.Equal(Ixromex.npStageSetup.pStageSetup.E_Pitch._200_mil, Ixromex.npStageSetup.pStageSetup.g_Pitch[0, 1]);
                Assert.Equal(5.08, Ixromex.npStageSetup.pStageSetup.g_PitchVal[0, 1]);   // 200 mil = 5.08 mm
                Assert.Equal("Probe card", Ixromex.npStageUi.pStageUi.g_LocName[3]);
                // Steps are indexed by the two stage indices, then the location.
                Assert.Equal(12345, Ixromex.npStageUi.pStageUi.g_LocSteps[0, 1, 3]);
                Assert.True(Ixromex.npStageUi.pStageUi.g_LocSet[3]);
                Assert.Equal(2.5, Ixromex.npStageUi.pStageUi.g_Increment[0, 1]);
                Assert.True(Ixromex.npStageAdv.pStageAdv.g_LocStage[0, 1]);
                Assert.Empty(p.TakeMessages());
            }
            finally { RestoreStageSettings(); }
        }

        /// <summary>
        /// Checks the move order for going to a location: the priority stage goes first when moving
        /// toward home and last when moving away.
        /// </summary>
        [Fact]
        public void GoToLocationMovesThePriorityStageTowardHomeFirstAndAwayFromHomeLast()
        {
            p.TakeMessages();
            KeepStageSettings();
            // The read step positions are written by this test and copied back in finally.
            int[,] read0 = (int[,])Ixromex.npStageUi.pStageUi.g_ReadSteps.Clone();
            try
            {
                p.Run(() => Ixromex.npStageUi.pStageUi.Showform(uMain.VUi));
                p.Pump(200);
                // Builds the move order for going to location 0 and returns each of the three
                // stages' place in it, or -1 for a stage that is not moved.
                int[] Order()
                {
                    return p.Run(() =>
                    {
                        object form = Ixromex.npStageUi.pStageUi.g_Form;
                        Type moveType = form.GetType().GetNestedType("e_MoveType", All);
                        Call(form, "createStageMoveSeqOrder", Enum.Parse(moveType, "goLoc"), 0);
                        // The order array is indexed by the two stage indices; each element has
                        // _enabled and _index fields.
                        Array order = (Array)form.GetType().GetField("p_MoveSeqOrder", All).GetValue(form);
                        int[] r = new int[3];
                        int k = 0;
                        foreach (var cs in new[] { new[] { 0, 0 }, new[] { 0, 1 }, new[] { 1, 0 } })
                        {
                            object o = order.GetValue(cs[0], cs[1]);
                            bool on = (bool)o.GetType().GetField("_enabled").GetValue(o);
                            r[k++] = on ? (int)o.GetType().GetField("_index").GetValue(o) : -1;
                        }
                        return r;
                    });
                }
                // Three stages at 1000 steps, location 0 at 2000 steps for each, homing not
                // inverted, and the up-down stage as the priority.
                p.Run(() =>
                {
                    // stage (0,0) left-right, (0,1) up-down (the priority), (1,0) forward-back;
                    // each stands at 1000 steps and location 0 is set for all three
                    Ixromex.npStageAdv.pStageAdv.SetIni_OrientPriority(Ixromex.npStageSetup.pStageSetup.E_Orientation.up_down);
                    var orient = new[] { Ixromex.npStageSetup.pStageSetup.E_Orientation.left_right, Ixromex.npStageSetup.pStageSetup.E_Orientation.up_down, Ixromex.npStageSetup.pStageSetup.E_Orientation.forward_back_left };
                    var cs = new[] { new[] { 0, 0 }, new[] { 0, 1 }, new[] { 1, 0 } };
                    for (int i = 0; i < 3; i++)
                    {
                        Ixromex.npStageSetup.pStageSetup.SetIni_EnableLinearStage(cs[i][0], cs[i][1], true);
                        Ixromex.npStageSetup.pStageSetup.SetIni_Orientation(cs[i][0], cs[i][1], orient[i]);
                        Ixromex.npStageSetup.pStageSetup.SetIni_InvHome(cs[i][0], cs[i][1], false);
                        Ixromex.npStageAdv.pStageAdv.SetIni_LocStage(cs[i][0], cs[i][1], true);
                        Ixromex.npStageUi.pStageUi.g_ReadSteps[cs[i][0], cs[i][1]] = 1000;
                        Ixromex.npStageUi.pStageUi.SetIni_LocSteps(cs[i][0], cs[i][1], 0, 2000);
                    }
                    // The fourth stage is disabled, so only the three set above take part.
                    Ixromex.npStageSetup.pStageSetup.SetIni_EnableLinearStage(1, 1, false);
                });

                // the up-down stage rises toward home (fewer steps): it goes first
                p.Run(() => Ixromex.npStageUi.pStageUi.SetIni_LocSteps(0, 1, 0, 500));
                // 500 is below the current 1000, toward home, so up-down is 0 and the others are 1
                // and 2.
                Assert.Equal(new[] { 1, 0, 2 }, Order());
                // it lowers away from home: it goes last, after left-right and forward-back
                p.Run(() => Ixromex.npStageUi.pStageUi.SetIni_LocSteps(0, 1, 0, 1500));
                // 1500 is away from home, so up-down moves last.
                Assert.Equal(new[] { 0, 2, 1 }, Order());
                // with inverted homing the same move is toward home again
                p.Run(() => Ixromex.npStageSetup.pStageSetup.SetIni_InvHome(0, 1, true));
                // With inverted homing, a move to larger step counts is toward home, so up-down
                // goes first again.
                Assert.Equal(new[] { 1, 0, 2 }, Order());
                // a stage already at the location does not move
                p.Run(() => Ixromex.npStageUi.pStageUi.SetIni_LocSteps(0, 1, 0, 1000));
                // A stage already at its target is left out and the other two take places 0 and 1.
                Assert.Equal(new[] { 0, -1, 1 }, Order());

                // going there needs the controller's port, which is absent
                p.Run(() =>
                {
                    // Location 0 is marked set so the go-to-location action proceeds to the port
                    // check.
                    Ixromex.npStageUi.pStageUi.SetIni_LocSet(0, true);
                    Call(Ixromex.npStageUi.pStageUi.g_Form, "goToLocation", 0);
                });
                // The only message is the closed port.
                Assert.Equal(new[] { "The controller 1 com port is currently closed." }, p.TakeMessages());
            }
            finally
            {
                p.Run(() =>
                {
                    if (Ixromex.npStageUi.pStageUi.g_FLoaded) Ixromex.npStageUi.pStageUi.g_Form.Close();
                    // Copies the saved values back into the same array instance the program uses.
                    Array.Copy(read0, Ixromex.npStageUi.pStageUi.g_ReadSteps, read0.Length);
                });
                RestoreStageSettings();
            }
        }

        /// <summary>
        /// Checks that connecting without the serial port reports the error and leaves the port
        /// closed, and that move, set home and set location are then refused.
        /// </summary>
        [Fact]
        public void StageControllerWithoutItsSerialPortReportsTheOpenErrorAndStaysDisconnected()
        {
            p.TakeMessages();
            KeepStageSettings();
            try
            {
                p.Run(() =>
                {
                    Ixromex.npStageSetup.pStageSetup.SetIni_EnableLinearStage(0, 0, true);
                    // Increment mode, so the move button below sends an increment.
                    Ixromex.npStageUi.pStageUi.SetIni_MoveType(0, 0, Ixromex.npStageUi.pStageUi.E_MoveType.increment);
                    Ixromex.npStageUi.pStageUi.Showform(uMain.VUi);
                });
                p.Pump(200);
                // the port named in the stage settings (COM1 as shipped) does not exist here
                string port = Ixromex.npStageSetup.pStageSetup.g_ComPortName[0];
                // The port name must not be empty, so the open actually tries a named port.
                Assert.NotEqual("", port);
                p.Run(() => Call(Ixromex.npStageUi.pStageUi.g_Form, "btnConnectionCont0_Click", null, EventArgs.Empty));
                p.Pump(200);
                // The message names the controller and the port.
                Assert.Contains(p.TakeMessages(), m => m.Contains("An error occurred while opening the linear stage controller 1 com port " + port + "."));
                Assert.False(Ixromex.npStageUi.pStageUi.g_ComPort[0].IsOpen);

                // an increment is refused before any command is sent
                p.Run(() => Call(Ixromex.npStageUi.pStageUi.g_Form, "btnMovePosCont0Stage0_Click", null, EventArgs.Empty));
                // The closed-port message is the only one; the move is not attempted.
                Assert.Equal(new[] { "The controller 1 com port is currently closed." }, p.TakeMessages());

                // so are Set Home and Set Location for the stage checked in the home and location groups
                p.Run(() =>
                {
                    // Stage (0, 0) is checked in the home and location groups, so both buttons act
                    // on the closed controller.
                    Ixromex.npStageAdv.pStageAdv.SetIni_HomeStage(0, 0, true);
                    Ixromex.npStageAdv.pStageAdv.SetIni_LocStage(0, 0, true);
                    Call(Ixromex.npStageUi.pStageUi.g_Form, "btnSetHome_Click", null, EventArgs.Empty);
                    Call(Ixromex.npStageUi.pStageUi.g_Form, "btnSetLoc0_Click", null, EventArgs.Empty);
                });
                // One closed-port message per button.
                Assert.Equal(new[] { "The controller 1 com port is currently closed.", "The controller 1 com port is currently closed." }, p.TakeMessages());
            }
            finally
            {
                p.Run(() => { if (Ixromex.npStageUi.pStageUi.g_FLoaded) Ixromex.npStageUi.pStageUi.g_Form.Close(); });
                RestoreStageSettings();
            }
        }

        /// <summary>
        /// Checks that the thermal stage window drops a missing port name, refuses to connect or
        /// send a setpoint without a port, and accepts a setpoint within its maximum.
        /// </summary>
        [Fact]
        public void ThermalStageWindowDropsAnAbsentPortAndRefusesToConnectOrSetASetpoint()
        {
            p.TakeMessages();
            // The port name and setpoint are saved, since opening the window and editing the
            // setpoint change them.
            string port0 = Ixromex.npThermalStage.pThermalStage.g_ComPortName;
            double setpoint0 = Ixromex.npThermalStage.pThermalStage.g_NewSetpointC;
            try
            {
                // the settings name COM1; opening the window keeps only ports that exist
                Assert.NotEqual("", port0);
                p.Run(() => Ixromex.npThermalStage.pThermalStage.Showform(uMain.VUi));
                p.Pump(200);
                Assert.True(Ixromex.npThermalStage.pThermalStage.g_FLoaded);
                // Opening the window cleared the name of the port that does not exist.
                Assert.Equal("", Ixromex.npThermalStage.pThermalStage.g_ComPortName);
                p.Run(() => Call(Ixromex.npThermalStage.pThermalStage.g_Form, "btnConnection_Click", null, EventArgs.Empty));
                // With no port chosen, connecting asks for one.
                Assert.Equal(new[] { "Please select a com port." }, p.TakeMessages());
                p.Run(() => Call(Ixromex.npThermalStage.pThermalStage.g_Form, "btnSetSetpoint_Click", null, EventArgs.Empty));
                // Sending a setpoint needs an open port.
                Assert.Equal(new[] { "The com port is currently closed." }, p.TakeMessages());
                // the shipped 30 C maximum is kept from the start, so a lower setpoint is accepted
                Assert.Equal(30.0, Ixromex.npThermalStage.pThermalStage.g_MaxSetpointC);
                // Setting the control's value updates g_NewSetpointC.
                p.Run(() => Ui.Get<System.Windows.Forms.NumericUpDown>(Ixromex.npThermalStage.pThermalStage.g_Form, "nudNewSetpoint").Value = 25);
                Assert.Equal(25.0, Ixromex.npThermalStage.pThermalStage.g_NewSetpointC);
                Assert.Empty(p.TakeMessages());
            }
            finally
            {
                p.Run(() =>
                {
                    if (Ixromex.npThermalStage.pThermalStage.g_FLoaded) Ixromex.npThermalStage.pThermalStage.g_Form.Close();
                    Ixromex.npThermalStage.pThermalStage.g_ComPortName = port0;
                    Ixromex.npThermalStage.pThermalStage.g_NewSetpointC = setpoint0;
                });
                // Gives the window time to close before the next test.
                p.Pump(100);
            }
        }

        /// <summary>
        /// Checks positioning blocks added, turned and moved on the platform survive saving and
        /// opening the layout file, and that at most four fixed blocks can be added.
        /// </summary>
        [Fact]
        public void PositioningBlocksPlacedOnThePlatformHolesAreSavedAndOpenedAgain()
        {
            p.TakeMessages();
            // The program's own block arrays, kept by reference so clearing and restoring them
            // changes what the program sees.
            Array[] keep = { Ixromex.npPosBlocks.pPosBlocks.g_FixedBlockExists, Ixromex.npPosBlocks.pPosBlocks.g_FixedBlockRotPos,
                Ixromex.npPosBlocks.pPosBlocks.g_FixedBlockHoleNumX, Ixromex.npPosBlocks.pPosBlocks.g_FixedBlockHoleNumY,
                Ixromex.npPosBlocks.pPosBlocks.g_AdjBlockExists, Ixromex.npPosBlocks.pPosBlocks.g_AdjBlockRotPos,
                Ixromex.npPosBlocks.pPosBlocks.g_AdjBlockHoleNumX, Ixromex.npPosBlocks.pPosBlocks.g_AdjBlockHoleNumY };
            // Copies of their contents, written back in finally.
            Array[] saved = Array.ConvertAll(keep, a => (Array)a.Clone());
            string dir = Path.Combine(Path.GetTempPath(), "ixpos" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string file = Path.Combine(dir, "layout.opos");
            try
            {
                p.Run(() =>
                {
                    // Empty layout before the window opens.
                    foreach (Array a in keep) Array.Clear(a, 0, a.Length);
                    Ixromex.npPosBlocks.pPosBlocks.Showform(uMain.VUi);
                });
                p.Pump(200);
                p.Run(() =>
                {
                    object form = Ixromex.npPosBlocks.pPosBlocks.g_Form;
                    // One fixed and one adjustable block; the adjustable one, added last, becomes
                    // active.
                    Call(form, "btnAddFixedBlock_Click", null, EventArgs.Empty);
                    Call(form, "btnAddAdjBlock_Click", null, EventArgs.Empty);
                    // the adjustable block (now active) is turned twice and dragged to hole (5, 7)
                    Call(form, "btnRotateActiveBlock_Click", null, EventArgs.Empty);
                    Call(form, "btnRotateActiveBlock_Click", null, EventArgs.Empty);
                    var platform = (System.Windows.Forms.PictureBox)form.GetType().GetField("picPlatform", All).GetValue(form);
                    var block = form.GetType().GetField("picAdjBlock0", All).GetValue(form);
                    // x = 40 + 4 * 20 = 120 and y = platform height - 160, which the assertions
                    // below read back as hole (5, 7).
                    Call(form, "processMouseMoveOnBlock", block, 40.0 + 4 * 20, platform.Height - 40.0 - 6 * 20);
                    // a place off the platform leaves it where it is
                    Call(form, "processMouseMoveOnBlock", block, 40.0 + 40 * 20, platform.Height - 40.0 - 6 * 20);
                    Call(form, "saveFile", file);
                    // Clearing the arrays between save and open means every value asserted below
                    // comes from the file.
                    foreach (Array a in keep) Array.Clear(a, 0, a.Length);
                    Call(form, "openFile", file);
                });
                Assert.Equal(new[] { true, false, false, false }, Ixromex.npPosBlocks.pPosBlocks.g_FixedBlockExists);
                Assert.Equal(new[] { true, false, false, false }, Ixromex.npPosBlocks.pPosBlocks.g_AdjBlockExists);
                Assert.Equal(Ixromex.npPosBlocks.pPosBlocks.E_BlockRotation.horizUp, Ixromex.npPosBlocks.pPosBlocks.g_AdjBlockRotPos[0]);
                Assert.Equal(new[] { 5, 7 }, new[] { Ixromex.npPosBlocks.pPosBlocks.g_AdjBlockHoleNumX[0], Ixromex.npPosBlocks.pPosBlocks.g_AdjBlockHoleNumY[0] });
                Assert.Empty(p.TakeMessages());

                // a new block opens again where it was put, at the platform's top-left hole (on the
                // window's 660 x 600 platform picture, for which the resource here is a placeholder)
                p.Run(() =>
                {
                    object form = Ixromex.npPosBlocks.pPosBlocks.g_Form;
                    string added = Path.Combine(dir, "added.opos");
                    var platform = (System.Windows.Forms.PictureBox)form.GetType().GetField("picPlatform", All).GetValue(form);
                    var picture = platform.Image;
                    // A temporary 660 x 600 picture for the platform, replaced by the saved one in
                    // finally.
                    platform.Image = new System.Drawing.Bitmap(660, 600);
                    try
                    {
                        Call(form, "btnAddFixedBlock_Click", null, EventArgs.Empty);
                        var block = (System.Windows.Forms.PictureBox)form.GetType().GetField("picFixedBlock1", All).GetValue(form);
                        // Position of the new fixed block as shown, compared after saving and
                        // opening again.
                        var shown = block.Location;
                        Call(form, "saveFile", added);
                        Call(form, "openFile", added);
                        Assert.Equal(shown, block.Location);
                    }
                    finally { platform.Image = picture; }
                    // Reopens the first layout, which holds one fixed block.
                    Call(form, "openFile", file);
                });

                // four fixed blocks at most
                p.Run(() =>
                {
                    object form = Ixromex.npPosBlocks.pPosBlocks.g_Form;
                    // With one fixed block already there, three adds fill the four slots and the
                    // fourth add is refused.
                    for (int i = 0; i < 4; i++) Call(form, "btnAddFixedBlock_Click", null, EventArgs.Empty);
                });
                Assert.Equal(new[] { true, true, true, true }, Ixromex.npPosBlocks.pPosBlocks.g_FixedBlockExists);
                // The refusal gives exactly one message.
                Assert.Equal(new[] { "No more fixed blocks can be added." }, p.TakeMessages());
            }
            finally
            {
                p.Run(() =>
                {
                    if (Ixromex.npPosBlocks.pPosBlocks.g_FLoaded) Ixromex.npPosBlocks.pPosBlocks.g_Form.Close();
                    // Copies the saved contents back into the program's arrays.
                    for (int i = 0; i < keep.Length; i++) Array.Copy(saved[i], keep[i], saved[i].Length);
                });
                Directory.Delete(dir, true);
            }
        }
    }
}
