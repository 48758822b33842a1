using System;
using System.Collections.Generic;
using System.IO;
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
        readonly ProgramFixture p;
        public LockInTests(ProgramFixture p) { this.p = p; }

        const int SX = 640, SY = 480;
        int frameRate;
        pLitSetup.E_CycleFreq freq;
        int bins, perBin;
        bool rejection, rejectionAuto, offsetEnable, noiseEnable;
        int phaseOffset;
        double noiseThreshold;
        ushort[] liveFrame = new ushort[SX * SY];
        int milMessages;

        /// <summary>Areas of the test object: left third, middle third, right third.</summary>
        static int Area(int x) { return x < SX / 3 ? 0 : x < 2 * SX / 3 ? 1 : 2; }

        void Open(pLitSetup.E_CycleFreq testFreq)
        {
            Assert.Empty(p.TakeMessages());
            p.Run(() =>
            {
                frameRate = uCal.g_FrameRate; freq = pLitSetup.g_CycleFrequency;
                bins = pLitUi.g_NumBinsInCycle; perBin = pLitUi.g_NumImagesInBinPerCycle;
                rejection = pLitAdvSettings.g_RejectionEnable; rejectionAuto = pLitAdvSettings.g_RejectionAutoEnable;
                offsetEnable = pLitPhase.g_OffsetEnable; phaseOffset = pLitPhase.g_PhaseOffset;
                noiseEnable = pLitPhase.g_NoiseReductionEnable; noiseThreshold = pLitPhase.g_NoiseThreshold;
                MIL.MbufGet(uCal.g_milPreTouchFlipU16, liveFrame);
                milMessages = (pMessages.g_MessageList ?? "").Length;

                uCal.g_FrameRate = 60;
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

                pLitUi.Showform(uMain.VUi);
            });
            p.Pump(200);
            p.Run(() =>
            {
                pLitSetup.SetIni_CycleFrequency(testFreq);
                pLitUi.SetupForNewTest();   // a fresh test, as the clear button does
            });
        }

        void Close()
        {
            p.Run(() =>
            {
                if (pLitUi.g_FLoaded) pLitUi.g_Form.Close();
                pLitPhase.DisassociateDisplayImage(); pLitPhase.DisassociatePaletteLUT(); pLitPhase.FreeMilBuffers();
                pLitUi.DisassociateDisplayImage(); pLitUi.DisassociatePaletteLUT(); pLitUi.FreeMilBuffers();

                pLitSetup.g_CycleFrequency = freq; uCal.g_FrameRate = frameRate;
                pLitUi.g_NumBinsInCycle = bins; pLitUi.g_NumImagesInBinPerCycle = perBin;
                pLitAdvSettings.SetIni_RejectionEnable(rejection); pLitAdvSettings.SetIni_RejectionAutoEnable(rejectionAuto);
                pLitPhase.SetIni_PhaseOffsetEnable(offsetEnable); pLitPhase.SetIni_PhaseOffset(phaseOffset);
                pLitPhase.SetIni_PhaseNoiseReductionEnable(noiseEnable); pLitPhase.SetIni_PhaseNoiseThreshold(noiseThreshold);
                pLitUi.g_TestInProgress = pLitUi.g_AnyDataInMemory = pLitUi.g_ImageInEachBin = pLitUi.g_ResultsAvailable = false;
                pLitUi.g_LockinImageCreated = pLitPhase.g_PhaseImageCreated = false;
                pLitUi.g_BinSum = null; pLitUi.g_NumBinImages = pLitUi.g_NumInCycleBin = null;
                pLitUi.g_milCycleBinSumU32 = pLitUi.g_milStatResultF64 = null;
                MIL.MbufPut(uCal.g_milPreTouchFlipU16, liveFrame);
            });
            p.Pump(100);
        }

        /// <summary>What the start button does once its device checks pass (no instrument, no relays).</summary>
        void StartTest()
        {
            p.Run(() => typeof(vLitUi).GetMethod("startTest", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(pLitUi.g_Form, null));
        }

        /// <summary>
        /// Feeds camera frames to the test as uImage does for each captured frame. Each area
        /// follows the heating cycle as amp * cos(360 * bin / bins - lag) counts around a base.
        /// The first two frames fall in the cycle before the first full one (SetupForCycleStart).
        /// </summary>
        void Feed(int frames, double[] amp, double[] lagDeg, int spikeFrame = -1)
        {
            p.Run(() =>
            {
                int n = pLitUi.g_NumBinsInCycle;
                ushort[] f = new ushort[SX * SY];
                for (int k = 0; k < frames; k++)
                {
                    int bin = (k + n - 2) % n;
                    double[] v = new double[3];
                    for (int a = 0; a < 3; a++)
                        v[a] = uCal.g_16Bit0 + 1000 + (k == spikeFrame ? 500 : 0) + amp[a] * Math.Cos(2 * Math.PI * bin / n - lagDeg[a] * Math.PI / 180);
                    for (int y = 0; y < SY; y++)
                        for (int x = 0; x < SX; x++)
                            f[y * SX + x] = (ushort)Math.Round(v[Area(x)]);
                    MIL.MbufPut(uCal.g_milPreTouchFlipU16, f);
                    pLitUi.g_Form.ProcessNewImage();
                }
            });
        }

        float[] Image(MIL_ID id) { float[] a = new float[SX * SY]; p.Run(() => MIL.MbufGet(id, a)); return a; }

        static float At(float[] img, int area) { return img[SY / 2 * SX + SX / 6 + area * SX / 3]; }

        string MilErrors() { return p.Run(() => (pMessages.g_MessageList ?? "").Substring(Math.Min(milMessages, (pMessages.g_MessageList ?? "").Length))); }

        [Fact]
        public void LockInTestOfHeatedFramesGivesTheAmplitudeAndPhaseOfEachArea()
        {
            Open(pLitSetup.E_CycleFreq.Hz7_5);
            try
            {
                Assert.True(pLitUi.g_FLoaded);
                Assert.Equal(8, pLitUi.g_NumBinsInCycle);   // 60 fps / 7.5 Hz
                Assert.Empty(p.TakeMessages());
                p.Run(() => pLitAdvSettings.SetIni_RejectionEnable(false));

                // the start button refuses while the camera is not capturing
                p.Run(() => pLitUi.g_Form.ClickStartStopTestButton());
                Assert.False(pLitUi.g_TestInProgress);
                Assert.Contains(p.TakeMessages(), m => m.Contains("You must be capturing images"));

                StartTest();
                Assert.True(pLitUi.g_TestInProgress);
                Feed(2 + 3 * 8, new double[] { 100, 50, 100 }, new double[] { 135, 225, 135 });
                Assert.Equal(3, pLitUi.g_DataCyclesCompleted);
                Assert.Equal(26, pLitUi.g_AcceptedImages);

                // stop, then show the amplitude and the phase images
                p.Run(() => pLitUi.g_Form.ClickStartStopTestButton());
                Assert.False(pLitUi.g_TestInProgress);
                Assert.True(pLitUi.g_ImageInEachBin);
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
                Assert.InRange(At(phase, 0), -67.5 - 0.5, -67.5 + 0.5);
                Assert.InRange(At(phase, 1), -157.5 - 0.5, -157.5 + 0.5);
                // the phase window shows it as (degrees + 360) / 0.01
                ushort[] shown = new ushort[SX * SY];
                p.Run(() => MIL.MbufGet(pLitPhase.g_milDispImageU16, shown));
                Assert.InRange(shown[SY / 2 * SX + SX / 6], (360 - 67.5) * 100 - 60, (360 - 67.5) * 100 + 60);

                Assert.Empty(p.TakeMessages());
                Assert.Equal("", MilErrors());
            }
            finally { Close(); }
        }

        [Fact]
        public void PhaseOffsetIsAddedAndKeptInRangeAndWeakAreasAreBlankedByTheNoiseThreshold()
        {
            Open(pLitSetup.E_CycleFreq.Hz7_5);
            try
            {
                p.Run(() => pLitAdvSettings.SetIni_RejectionEnable(false));
                StartTest();
                Feed(2 + 2 * 8, new double[] { 100, 50, 2 }, new double[] { 135, 315, 135 });
                p.Run(() => pLitUi.g_Form.ClickStartStopTestButton());

                // offset +90: -67.5 becomes 22.5, held at 0; -247.5 becomes -157.5
                p.Run(() =>
                {
                    pLitPhase.SetIni_PhaseOffsetEnable(true);
                    pLitPhase.SetIni_PhaseOffset(90);
                    pLitUi.g_Form.ShowPhase();
                });
                float[] phase = Image(pLitPhase.g_milRawPhaseF32);
                Assert.Equal(0f, At(phase, 0));
                Assert.InRange(At(phase, 1), -157.5 - 0.5, -157.5 + 0.5);

                // offset -180 takes -247.5 below -360: held at -360
                p.Run(() => { pLitPhase.SetIni_PhaseOffset(-180); pLitUi.g_Form.ShowPhase(); });
                phase = Image(pLitPhase.g_milRawPhaseF32);
                Assert.InRange(At(phase, 0), -247.5 - 0.5, -247.5 + 0.5);
                Assert.Equal(-360f, At(phase, 1));

                // noise threshold 5: the weak area (lock-in signal below 5 counts) shows -360
                p.Run(() =>
                {
                    pLitPhase.SetIni_PhaseOffsetEnable(false);
                    pLitPhase.SetIni_PhaseNoiseReductionEnable(true);
                    pLitPhase.SetIni_PhaseNoiseThreshold(5);
                    pLitUi.g_Form.ShowPhase();
                });
                phase = Image(pLitPhase.g_milRawPhaseF32);
                Assert.InRange(At(phase, 0), -67.5 - 0.5, -67.5 + 0.5);
                Assert.InRange(At(phase, 1), -247.5 - 0.5, -247.5 + 0.5);
                Assert.Equal(-360f, At(phase, 2));

                Assert.Empty(p.TakeMessages());
                Assert.Equal("", MilErrors());
            }
            finally { Close(); }
        }

        [Fact]
        public void ACycleWithARejectedFrameIsLeftOutOfTheResults()
        {
            Open(pLitSetup.E_CycleFreq.Hz15);
            try
            {
                Assert.Equal(4, pLitUi.g_NumBinsInCycle);
                p.Run(() =>
                {
                    pLitAdvSettings.SetIni_RejectionEnable(true);
                    pLitAdvSettings.SetIni_RejectionAutoEnable(false);
                });
                StartTest();
                // three full cycles; a frame 5 K hotter than the running average in the second
                Feed(2 + 3 * 4, new double[] { 5, 5, 5 }, new double[] { 0, 0, 0 }, spikeFrame: 2 + 4 + 1);
                Assert.Equal(1, pLitUi.g_RejectedImages);
                Assert.Equal(2, pLitUi.g_DataCyclesCompleted);
                p.Run(() => pLitUi.g_Form.ClickStartStopTestButton());
                Assert.Equal(new[] { 2, 2, 2, 2 }, new[] { pLitUi.g_NumBinImages[0], pLitUi.g_NumBinImages[1], pLitUi.g_NumBinImages[2], pLitUi.g_NumBinImages[3] });
                Assert.Empty(p.TakeMessages());
                Assert.Equal("", MilErrors());
            }
            finally { Close(); }
        }

        [Fact]
        public void LockInSetupLoadsBackButKeepsTheCycleWhileTestDataIsInMemory()
        {
            string dir = Path.Combine(Path.GetTempPath(), "ixlit" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string file = Path.Combine(dir, "lit.ini");
            pLitSetup.E_CycleFreq f0 = pLitSetup.g_CycleFrequency;
            int time0 = pLitSetup.g_CycleTimeSec, dur0 = pLitSetup.g_TestDuration;
            bool any0 = pLitUi.g_AnyDataInMemory;
            try
            {
                p.TakeMessages();
                p.Run(() =>
                {
                    pLitSetup.g_CycleFrequency = pLitSetup.E_CycleFreq.Hz2_5;
                    pLitSetup.g_CycleTimeSec = 7; pLitSetup.g_TestDuration = 120;
                    pLitSetup.SaveINI(file);
                    pLitSetup.g_CycleFrequency = pLitSetup.E_CycleFreq.Hz1; pLitSetup.g_TestDuration = 10;
                    pLitSetup.LoadINI(file, false);
                });
                Assert.Equal(pLitSetup.E_CycleFreq.Hz2_5, pLitSetup.g_CycleFrequency);
                Assert.Equal(7, pLitSetup.g_CycleTimeSec);
                Assert.Equal(120, pLitSetup.g_TestDuration);
                Assert.Empty(p.TakeMessages());

                // with test data in memory the cycle frequency stays, the rest loads
                p.Run(() =>
                {
                    pLitSetup.g_CycleFrequency = pLitSetup.E_CycleFreq.Hz5; pLitSetup.g_TestDuration = 10;
                    pLitUi.g_AnyDataInMemory = true;
                    pLitSetup.LoadINI(file, false);
                });
                Assert.Equal(pLitSetup.E_CycleFreq.Hz5, pLitSetup.g_CycleFrequency);
                Assert.Equal(120, pLitSetup.g_TestDuration);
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
}
