/*
 * Drives the running thermal imaging program through its global state and windows to check camera
 * start-up, capture, communication and the calibration and correction stages on known images. Both
 * classes take the shared ProgramFixture and send every action through p.Run, which returns the
 * lambda's result to the test. They wait with p.Pump so timers and grabbing can advance, and read
 * the program's user messages with p.TakeMessages. Each test saves the globals, buffers, settings
 * and environment variables it changes, and restores them in a finally block. Most tests end by
 * asserting that no new user message was raised.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;
using Ixromex.npCalL3;
using Ixromex.nuCal;
using Ixromex.nuCom;
using Ixromex.nuDisplay;
using Ixromex.nuImage;
using Ixromex.nuMatrox;
using Ixromex.nuMil;
using Ixromex.nuPalette;
using Ixromex.nuUtility;
using Ixromex.npUi;
using Matrox.MatroxImagingLibrary;
using Xunit;

namespace Ixromex.Tests
{
    /// <summary>
    /// Tests in one xUnit collection run one after another and share one fixture instance. These
    /// tests rewrite static program state, so they must not overlap.
    /// </summary>
    [Collection("Program")]
    public class CameraTests
    {
        /// <summary>
        /// Fixture supplied by xUnit through the constructor. It runs code inside the program and
        /// collects the messages the program shows.
        /// </summary>
        readonly ProgramFixture p;
        public CameraTests(ProgramFixture p) { this.p = p; }

        /// <summary>
        /// VISA resource name written into VISA_RESOURCES before WithL3Core calls
        /// pCalL3.InstantiateNiVisa, so the L3 core finds exactly this instrument.
        /// </summary>
        const string L3Camera = "USB0::0x1553::0x3500::L3SIM01::INSTR";

        /// <summary>
        /// Copies a whole 16-bit MIL buffer into an array of g_ImageSizeX * g_ImageSizeY values.
        /// The buffer must hold at least that many pixels. Callers use it inside p.Run.
        /// </summary>
        static ushort[] Pixels(MIL_ID buf)
        {
            var a = new ushort[uCal.g_ImageSizeX * uCal.g_ImageSizeY];
            MIL.MbufGet(buf, a);
            return a;
        }

        /// <summary>
        /// Writes text to a new file in the temp folder. The 32 hex digits of the "N" Guid format
        /// keep the name unique. The caller deletes the file when done.
        /// </summary>
        static string TempIni(string text)
        {
            string f = Path.Combine(Path.GetTempPath(), "ixr_cam_" + Guid.NewGuid().ToString("N") + ".ini");
            File.WriteAllText(f, text);
            return f;
        }

        // The L3 core as the camera-link start sets it up, on the frame grabber and VISA stand-ins;
        // everything is put back afterwards.
        void WithL3Core(Action body)
        {
            // The VISA resource list, the detector temperature, range, frame rate, background
            // temperature and the host MIL system are saved here and put back in the finally
            // block.
            string visa = Environment.GetEnvironmentVariable("VISA_RESOURCES");
            // Both calibration temperatures get the same first coefficient, so the L3 curve is the
            // same at any detector temperature between 20 and 30 C.
            string cal = TempIni("[Fixed_L3Calibration]\r\nL0CalTemp0=20\r\nL0CalTemp1=30\r\nL0Norm0Coeff1=100\r\nL0Norm1Coeff1=100\r\nL0EIModeSwitchTemp=500\r\n");
            MIL_ID host = MIL.M_NULL, grabber = MIL.M_NULL;
            double detTemp = 0, background = 0;
            int range = 0, rate = 0;
            // Takes effect before InstantiateNiVisa reads the resource list inside the next p.Run.
            Environment.SetEnvironmentVariable("VISA_RESOURCES", L3Camera);
            try
            {
                p.Run(() =>
                {
                    host = uMil.g_milSystem;
                    detTemp = uCal.g_DetTempAvgC; range = uCal.g_Range; rate = uCal.g_FrameRate; background = Ixromex.npESettings.pESettings.g_BackgroundTempC;
                    // Allocates a separate frame grabber MIL system. Setting it as g_milSystem
                    // makes the buffers allocated below live on it, which is why they are freed
                    // before the host system is put back.
                    MIL.MsysAlloc(MIL.M_DEFAULT, "M_SYSTEM_SOLIOS", MIL.M_DEFAULT, MIL.M_DEFAULT, ref grabber);
                    uMil.g_milSystem = grabber;
                    uMil.g_MatroxSystemAllocated = true;
                    // Selecting the L3320 core and 30 frames per second routes capture through the
                    // camera-link path. ResetProcessRate must follow the frame rate change.
                    uCal.g_Core = uCal.E_Core.L3320;
                    uCal.g_FrameRate = 30;
                    uImage.ResetProcessRate();
                    // Order matters: the instrument is opened first, then the calibration is
                    // loaded from the temporary INI, and only then are the L3 and Matrox buffers
                    // allocated.
                    pCalL3.InstantiateNiVisa();
                    pCalL3.LoadINIFixed_CalL3(cal);
                    pCalL3.AllocateMilBuffers();
                    uMatrox.AllocateMilBuffers();
                });
                body();
            }
            finally
            {
                p.Run(() =>
                {
                    // Capture is stopped before the camera-link link is closed, and each only if
                    // it is still active. A body that failed part-way therefore leaves nothing
                    // running.
                    if (uImage.g_Capturing) uImage.Set_Capturing(uImage.E_CaptureType.thermal, false, true, true);
                    if (uCom.g_CamLinkInit) uCom.Set_CamLinkInit(false, false);
                });
                // Gives the grab and shutter activity time to wind down before their buffers are
                // freed.
                p.Pump(500);
                p.Run(() =>
                {
                    // The shutter timer is disabled first so it cannot fire into buffers that are
                    // about to be freed.
                    pCalL3.g_tmrShutter.Enabled = false;
                    uMatrox.FreeMILBuffers();
                    pCalL3.FreeMILBuffers();
                    // The freed IDs are set to M_NULL so later code sees no allocated L3 buffers.
                    pCalL3.g_milCalLookupTableL3 = pCalL3.g_milGrabS16 = pCalL3.g_milGrabU16 = MIL.M_NULL;
                    // Reloads the L3 calibration from the program's own fixed settings file,
                    // replacing the temporary one.
                    pCalL3.LoadINIFixed_CalL3(uINI_Fixed());
                    pCalL3.g_NiVisaIS320 = null;
                    uCal.g_Core = uCal.E_Core.none_;
                    uCal.g_FrameRate = rate;
                    uImage.ResetProcessRate();
                    uCal.g_DetTempAvgC = detTemp; uCal.g_Range = range; Ixromex.npESettings.pESettings.g_BackgroundTempC = background;
                    uMil.g_MatroxSystemAllocated = false;
                    // The host MIL system comes back only after every buffer allocated on the
                    // grabber system has been freed. Only then is the grabber system released.
                    uMil.g_milSystem = host;
                    MIL.MsysFree(grabber);
                    // One processing pass with no capture runs after all settings are restored.
                    uImage.ProcessImage(uImage.E_CaptureType.noCapture, false, false, false);
                });
                // Passing the saved value restores the variable. If it was null, .NET removes the
                // variable again.
                Environment.SetEnvironmentVariable("VISA_RESOURCES", visa);
                File.Delete(cal);
            }
        }

        /// <summary>
        /// Path of the fixed settings file the program normally loads.
        /// </summary>
        static string uINI_Fixed() { return Ixromex.nuINI.uINI.g_FixedSettingsFilename; }

        [Fact]
        public void LiveCaptureOnTheL3CoreShowsChangingFramesFromTheFrameGrabber()
        {
            // Starting thermal capture on the L3 core must bring up camera-link init, link power
            // and communication together.
            WithL3Core(() =>
            {
                p.Run(() => uImage.Set_Capturing(uImage.E_CaptureType.thermal, true, true, true));
                Assert.True(p.Run(() => uImage.g_Capturing && uCom.g_CamLinkInit && uCom.g_CamLinkPower && uCom.g_ComOn));
                // Grab count before waiting. At least five more frames must be grabbed for the
                // test to pass.
                long grabs = p.Run(() => uCom.g_GrabCount);
                // on a slow machine the first frames take longer to be shown
                ushort[] first = null, second = null;
                // Polls every 200 ms, at most 30 times (6 s). The first four rounds always run,
                // and the short-circuit on i < 4 keeps first from being read while still null. The
                // loop stops once the shown frame has more than 100 distinct values.
                for (int i = 0; i < 30 && (i < 4 || first.Distinct().Count() <= 100); i++) { p.Pump(200); first = p.Run(() => Pixels(uDisplay.g_milDispImageU16)); }
                // Keeps reading later frames until more than a tenth of the pixels differ from the
                // first one, e.g. over 30720 pixels of a 640 x 480 frame. The first frame is not
                // refreshed inside this loop.
                for (int i = 0; i < 30 && (i < 4 || first.Zip(second, (a, b) => a != b).Count(d => d) <= first.Length / 10); i++) { p.Pump(200); second = p.Run(() => Pixels(uDisplay.g_milDispImageU16)); }
                Assert.True(p.Run(() => uCom.g_GrabCount) > grabs + 5);
                Assert.True(first.Distinct().Count() > 100, "the frame is a picture, not a flat field");
                Assert.True(first.Zip(second, (a, b) => a != b).Count(d => d) > first.Length / 10, "the next frame differs");
                // the camera's substrate temperature is the detector temperature (25 C on the stand-in)
                Assert.Equal(25.0, p.Run(() => uCal.g_DetTempAvgC), 3);

                // After stopping, the 500 ms pump lets the stop complete. The grab count is then
                // taken and must not move over a further 400 ms.
                p.Run(() => uImage.Set_Capturing(uImage.E_CaptureType.thermal, false, true, true));
                p.Pump(500);
                Assert.False(p.Run(() => uImage.g_Capturing));
                long stopped = p.Run(() => uCom.g_GrabCount);
                p.Pump(400);
                Assert.Equal(stopped, p.Run(() => uCom.g_GrabCount));
            });
            // The whole start, capture and teardown must raise no user message.
            Assert.Empty(p.TakeMessages());
        }

        [Fact]
        public void LensCorrectionCalculatedInItsWindowIsAddedToTheCapturedFrames()
        {
            // The centre correction setting is saved here and put back after the lens correction
            // window has changed it.
            double center = Ixromex.npLensCorrect.pLensCorrect.g_CenterCorrection;
            WithL3Core(() =>
            {
                try
                {
                    p.Run(() =>
                    {
                        // Opens the lens correction window through its menu handler. Its form is
                        // then reached through pLensCorrect.g_Form.
                        Tests.Ui.Click(uMain.VUi, "mnuLensCorrect_Click");
                        object f = Ixromex.npLensCorrect.pLensCorrect.g_Form;
                        // -20 C at the centre. The button handlers below compute the correction
                        // and then enable it, in that order, before capture starts.
                        Tests.Ui.Get<System.Windows.Forms.NumericUpDown>(f, "nudCenterCorrection").Value = -20;
                        Tests.Ui.Click(f, "btnCalcCorrection_Click");
                        Tests.Ui.Click(f, "chkCorrectEnable_Click");
                        uImage.Set_Capturing(uImage.E_CaptureType.thermal, true, true, true);
                    });
                    // 700 ms of live capture, so the enabled correction has been applied to
                    // grabbed frames before capture stops.
                    p.Pump(700);
                    p.Run(() => uImage.Set_Capturing(uImage.E_CaptureType.thermal, false, true, true));
                    p.Pump(500);
                    // frame is the processed image before the correction and shown is the
                    // displayed one. They are compared pixel by pixel below.
                    ushort[] frame = p.Run(() => Pixels(uImage.g_milProcessU16)), shown = p.Run(() => Pixels(uDisplay.g_milDispImageU16));
                    // column 320 outside the 120-pixel centre circle: -20 C at 100 counts per C, no roll-off there
                    int[] rows = Enumerable.Range(0, 120).Concat(Enumerable.Range(360, 120)).Where(y => frame[y * 640 + 320] >= 2000).ToArray();
                    Assert.NotEmpty(rows);
                    // Each checked pixel must be exactly 2000 counts lower on the display, e.g.
                    // 15000 processed becomes 13000 shown.
                    Assert.All(rows, y => Assert.Equal(frame[y * 640 + 320] - 2000, shown[y * 640 + 320]));
                }
                finally
                {
                    p.Run(() =>
                    {
                        // The window is closed first, then the enable setting and centre value are
                        // restored and the computed correction is cleared.
                        Ixromex.npLensCorrect.pLensCorrect.g_Form.Close();
                        Ixromex.npLensCorrect.pLensCorrect.SetIni_CorrectEnable(false);
                        Ixromex.npLensCorrect.pLensCorrect.SetIni_CenterCorrection(center);
                        Ixromex.npLensCorrect.pLensCorrect.ClearCorrection();
                    });
                }
            });
            Assert.Empty(p.TakeMessages());
        }

        // a status-bar label or tool-strip box of the main window
        static System.Windows.Forms.ToolStripItem Ui(string name)
        {
            // Reads a non-public instance field of the main window by name through reflection and
            // casts it to ToolStripItem. GetField returns null for an unknown name, so a wrong
            // name fails with an exception here.
            return (System.Windows.Forms.ToolStripItem)typeof(Ixromex.nvUi.vUi).GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(uMain.VUi);
        }

        [Fact]
        public void CaptureAndCommunicationAreRefusedWithoutACameraCoreOrALicensedFrameRate()
        {
            // Clears messages left by earlier tests so the comparison below sees only the ones
            // raised here.
            p.TakeMessages();
            p.Run(() =>
            {
                // With no core identified, both the capture request and the communication request
                // must be refused. Each must leave its own message.
                uImage.Set_Capturing(uImage.E_CaptureType.thermal, true, true, true);
                uCom.Set_CoreCom(true);
            });
            // Distinct collapses repeated messages, so each refusal counts once. The two must
            // appear in this order.
            Assert.Equal(new[] { "No camera was identified and therefore images cannot be captured.",
                                 "No camera was identified and therefore camera communication cannot be started." }, p.TakeMessages().Distinct());
            try
            {
                // the USB3 cores capture only at a licensed frame rate; the camera-link board needs the MIL frame grabber system
                p.Run(() =>
                {
                    // Atto320 is refused capture for its licence. Atom640 then asks for
                    // camera-link init while g_milSystem is the host system, which is refused.
                    uCal.g_Core = uCal.E_Core.Atto320;
                    uImage.Set_Capturing(uImage.E_CaptureType.thermal, true, true, true);
                    uCal.g_Core = uCal.E_Core.Atom640;
                    uCom.Set_CamLinkInit(true, false);
                });
                Assert.Equal(new[] { "This license does not support image capture.",
                                     "A camera link board was not detected and therefore cannot be initialized." }, p.TakeMessages().Distinct());
                // Neither refusal may leave capture, communication or camera-link init switched
                // on.
                Assert.False(p.Run(() => uImage.g_Capturing || uCom.g_ComOn || uCom.g_CamLinkInit));
            }
            finally { p.Run(() => uCal.g_Core = uCal.E_Core.none_); }
        }

        [Fact]
        public void Usb3CameraCommunicationOpensOnlyTheListedBridgeAndKeepsSerialNumberAndFrameRateInTheCamera()
        {
            // A bridge description with six random hex digits, so it matches no device that
            // happens to be listed.
            string bridge = "FTDI SuperSpeed-FIFO Bridge " + Guid.NewGuid().ToString("N").Substring(0, 6);
            string devices = Environment.GetEnvironmentVariable("FTD3XX_DEVICES"), desc = null;
            uint timeout = 0;
            int detTemps = 0;
            string serNum = "";
            // Serial number state is saved because the serial number calls below overwrite it.
            var serNumStatus = npCamSetup.pCamSetup.E_SerNumStatus.notRead_;
            p.TakeMessages();
            try
            {
                p.Run(() =>
                {
                    desc = npCamSetup.pCamSetup.g_DeviceDescription; timeout = npCamSetup.pCamSetup.g_PipeTimeoutMs;
                    serNum = npCamSetup.pCamSetup.g_CamCamSerNum; serNumStatus = npCamSetup.pCamSetup.g_CamSerNumStatus;
                    // NUC detector temperature count for lens 0, range 0. It is set to 1 so that
                    // AllocateMilBuffersNuc sizes the NUC buffers for one detector temperature.
                    detTemps = npCalibration.pCalibration.g_NucNumDetTemps[0, 0];
                    uCal.g_Core = uCal.E_Core.Pico640;
                    // The configured device description decides which bridge communication opens.
                    // The 200 ms pipe timeout bounds each transfer.
                    npCamSetup.pCamSetup.SetIni_DeviceDescription(bridge);
                    npCamSetup.pCamSetup.SetIni_PipeTimeoutMs(200);
                    // the NUC buffers of a USB3 core, as its start allocates them
                    npCalibration.pCalibration.g_NucNumDetTemps[0, 0] = 1;
                    npCalibration.pCalibration.AllocateMilBuffers();
                    npCalibration.pCalibration.AllocateMilBuffersNuc();
                });
                // The device list names only a different bridge, so opening must fail.
                Environment.SetEnvironmentVariable("FTD3XX_DEVICES", "another bridge");
                p.Run(() => uCom.Set_CoreCom(true));
                Assert.False(p.Run(() => uCom.g_ComOn));
                var refused = p.TakeMessages().Distinct().ToList();
                // Three distinct messages in a fixed order: device not connected, with the
                // description after "\r\n\n", then the open error, then the general refusal.
                Assert.Equal(3, refused.Count);
                Assert.Equal("A USB3 camera is not connected to the computer.\r\n\n" + bridge, refused[0]);
                Assert.StartsWith("An error occurred while opening the USB3 camera.", refused[1]);
                Assert.Equal("Camera communication could not be started.", refused[2]);

                // The semicolon-separated list now includes the configured bridge after another
                // device. Only that one is opened, and the 300 ms pump lets the sensor initialise.
                Environment.SetEnvironmentVariable("FTD3XX_DEVICES", "another bridge;" + bridge);
                p.Run(() => uCom.Set_CoreCom(true));
                p.Pump(300);
                Assert.True(p.Run(() => uCom.g_ComOn && npCamSetup.pCamSetup.g_SensorInitialized));
                Assert.Empty(p.TakeMessages());

                p.Run(() =>
                {
                    string sn = "";
                    var rate = npCamSetup.pCamSetup.E_FrameRate.offline_;
                    // Before any serial number is written, reading it fails on length and marks
                    // the status wrongLength_.
                    Assert.Equal(npCamSetup.pCamSetup.E_Error.serNumLength_, npCamSetup.pCamSetup.GetCamSerNum(ref sn));
                    Assert.Equal(npCamSetup.pCamSetup.E_SerNumStatus.wrongLength_, npCamSetup.pCamSetup.g_CamSerNumStatus);
                    // A 12-character serial number is accepted and reads back unchanged. A
                    // one-character one is refused with the same length error as the read.
                    Assert.Equal(npCamSetup.pCamSetup.E_Error.noErr_, npCamSetup.pCamSetup.SetCamSerNum("PICO640-0042"));
                    Assert.Equal(npCamSetup.pCamSetup.E_Error.noErr_, npCamSetup.pCamSetup.GetCamSerNum(ref sn));
                    Assert.Equal("PICO640-0042", sn);
                    Assert.Equal(npCamSetup.pCamSetup.E_Error.serNumLength_, npCamSetup.pCamSetup.SetCamSerNum("P"));
                    // The frame rate written to the camera reads back as Hz30_. The rate variable
                    // starts as offline_, so an untouched value would fail.
                    Assert.Equal(npCamSetup.pCamSetup.E_Error.noErr_, npCamSetup.pCamSetup.SetFrameRate(npCamSetup.pCamSetup.E_FrameRate.Hz30_));
                    Assert.Equal(npCamSetup.pCamSetup.E_Error.noErr_, npCamSetup.pCamSetup.GetFrameRate(false, ref rate));
                    Assert.Equal(npCamSetup.pCamSetup.E_FrameRate.Hz30_, rate);
                });
                // The failed read and the refused write each raised one message, in that order.
                Assert.Equal(new[] { "The camera serial number length is not valid.\r\n\n0", "The camera serial number is not valid.\r\n\n1" }, p.TakeMessages().Distinct());

                p.Run(() => uCom.Set_CoreCom(false));
                // Starts as true, so the check fails unless IsDeviceOpen reports the device
                // closed.
                bool open = true;
                p.Run(() => npCamSetup.pCamSetup.IsDeviceOpen(ref open));
                Assert.False(open || p.Run(() => uCom.g_ComOn));
            }
            finally
            {
                p.Run(() =>
                {
                    // Closes communication only if it is still open, e.g. after an assert failed
                    // while it was running.
                    if (uCom.g_ComOn) uCom.Set_CoreCom(false);
                    npCalibration.pCalibration.FreeMILBuffers();
                    npCalibration.pCalibration.FreeMILBuffersNuc();
                    npCalibration.pCalibration.g_NucNumDetTemps[0, 0] = detTemps;
                    npCamSetup.pCamSetup.SetIni_DeviceDescription(desc);
                    npCamSetup.pCamSetup.SetIni_PipeTimeoutMs(timeout);
                    npCamSetup.pCamSetup.g_SensorInitialized = false;
                    npCamSetup.pCamSetup.g_CamCamSerNum = serNum; npCamSetup.pCamSetup.g_CamSerNumStatus = serNumStatus;
                    uCal.g_Core = uCal.E_Core.none_;
                });
                Environment.SetEnvironmentVariable("FTD3XX_DEVICES", devices);
            }
            Assert.Empty(p.TakeMessages());
        }

        [Fact]
        public void CameraThermistorCountsBecomeDegreesAndOutOfRangeReadingsAreFlagged()
        {
            p.Run(() =>
            {
                // Wraps CalcTemperature. It asserts that every call reports success and returns
                // the temperature written through the ref argument.
                Func<npCamSetup.pCamSetup.E_AdcIndex, ushort, double> temp = (ch, v) => { double t = 0; Assert.True(npCamSetup.pCamSetup.CalcTemperature(ch, v, ref t)); return t; };
                var th = npCamSetup.pCamSetup.E_AdcIndex.therm1_j3;
                // mid-scale of the divider is R = R25: 25 C; the thermistor is an NTC, so a higher resistance reads colder
                Assert.Equal(25.0, temp(th, 32768), 2);
                // 40000 counts reads below 20 C and 25000 above 30 C, so more counts means colder.
                Assert.True(temp(th, 40000) < 20 && temp(th, 25000) > 30);
                // Full scale returns -100 C while CalcTemperature still reports success.
                Assert.Equal(-100, temp(th, 65535));
                Assert.Equal(-200, temp(th, 5000));   // ratio outside the fit
                // The vtemp channel is checked with the Atto320 core selected. The core is reset
                // even if the assert fails.
                uCal.g_Core = uCal.E_Core.Atto320;
                try { Assert.Equal(10.0, temp(npCamSetup.pCamSetup.E_AdcIndex.vtemp, 10833), 2); }
                finally { uCal.g_Core = uCal.E_Core.none_; }
            });
        }

        [Fact]
        public void DetectorTemperatureIsAveragedItsTrendColoursTheLensBoxAndAJumpRestartsTheAverage()
        {
            var A = typeof(Ixromex.npAtomSetup.pAtomSetup);
            // Every setting, queue-driving value and label changed below is saved here and
            // restored in the finally block, including the main window label texts and lens box
            // colour.
            double fpa = 0, maxChange = 0, interval = 0, changeK = 0, stabMod = 0, stabHigh = 0, avg = 0;
            int readings = 0, maxReadings = 0;
            bool averaging = false, touchup = false;
            string live = "", slope = "", detAvg = "";
            System.Drawing.Color lensColour = System.Drawing.Color.Empty;
            p.Run(() =>
            {
                fpa = npAtomSetup.pAtomSetup.g_FpaTempC; maxChange = npAtomSetup.pAtomSetup.g_DetTempMaxChange; interval = npAtomSetup.pAtomSetup.g_DetTempIntervalSec;
                averaging = npAtomSetup.pAtomSetup.g_DetTempAveraging; maxReadings = npAtomSetup.pAtomSetup.g_DetTempMaxReadings;
                readings = npCamOperation.pCamOperation.g_DetAvgReadings; changeK = npCamOperation.pCamOperation.g_DetProcessChangeK;
                stabMod = npCamOperation.pCamOperation.g_DetStabMod; stabHigh = npCamOperation.pCamOperation.g_DetStabHigh;
                touchup = uCal.g_TouchupEnable; avg = uCal.g_DetTempAvgC;
                live = Ui("lblDetLive").Text; slope = Ui("lblDetSlope").Text; detAvg = Ui("lblDetAvg").Text; lensColour = Ui("cboLens").BackColor;
            });
            try
            {
                p.Run(() =>
                {
                    // Averaging over five readings taken 0.5 s apart. A reading more than 2 K from
                    // the average keeps only the last two readings. The trend limits are 0.5 and
                    // 0.1 K/s.
                    uCal.g_Core = uCal.E_Core.Atom640;
                    uCal.g_TouchupEnable = false;
                    npAtomSetup.pAtomSetup.g_DetTempAveraging = true;
                    npAtomSetup.pAtomSetup.g_DetTempIntervalSec = 0.5;
                    npAtomSetup.pAtomSetup.g_DetTempMaxChange = 2;
                    npAtomSetup.pAtomSetup.g_DetTempMaxReadings = 2;
                    npCamOperation.pCamOperation.g_DetAvgReadings = 5;
                    npCamOperation.pCamOperation.g_DetProcessChangeK = 1000;
                    npCamOperation.pCamOperation.g_DetStabMod = 0.5;
                    npCamOperation.pCamOperation.g_DetStabHigh = 0.1;
                    // The history queue is emptied so the readings below are the only ones
                    // averaged.
                    uCom.Que_FpaTempHistory.Clear();
                    uCal.g_DetTempAvgC = 30;

                    // readings rising 0.1 K each half second: the average of the last five, +0.2 K/s
                    foreach (double t in new[] { 30.0, 30.1, 30.2, 30.3, 30.4, 30.5 }) { npAtomSetup.pAtomSetup.g_FpaTempC = t; uCom.ProcessDetectorTemp(); }
                    // The last five readings are 30.1 to 30.5, so the average is 1.5 / 5 above 30:
                    // 30.3. The rise of 0.1 K per 0.5 s interval gives +0.2 K/s, between the two
                    // trend limits, and the box turns yellow.
                    Assert.Equal(30.3, uCal.g_DetTempAvgC, 6);
                    Assert.Equal("+0.20000", Ui("lblDetSlope").Text);
                    Assert.Equal(System.Drawing.Color.Yellow, Ui("cboLens").BackColor);
                    // The live label shows the latest reading to three decimals.
                    Assert.Equal("30.500", Ui("lblDetLive").Text);

                    // steady readings turn the box green
                    for (int k = 0; k < 5; k++) { npAtomSetup.pAtomSetup.g_FpaTempC = 31; uCom.ProcessDetectorTemp(); }
                    Assert.Equal(31, uCal.g_DetTempAvgC, 6);
                    Assert.Equal(System.Drawing.Color.LightGreen, Ui("cboLens").BackColor);

                    // a jump further than 2 K from the average keeps only the last two readings
                    npAtomSetup.pAtomSetup.g_FpaTempC = 40; uCom.ProcessDetectorTemp();
                    Assert.Equal(35.5, uCal.g_DetTempAvgC, 6);
                    Assert.Equal(2, uCom.Que_FpaTempHistory.Count);
                });
            }
            finally
            {
                p.Run(() =>
                {
                    uCal.g_Core = uCal.E_Core.none_;
                    npAtomSetup.pAtomSetup.g_FpaTempC = fpa; npAtomSetup.pAtomSetup.g_DetTempMaxChange = maxChange; npAtomSetup.pAtomSetup.g_DetTempIntervalSec = interval;
                    npAtomSetup.pAtomSetup.g_DetTempAveraging = averaging; npAtomSetup.pAtomSetup.g_DetTempMaxReadings = maxReadings;
                    npCamOperation.pCamOperation.g_DetAvgReadings = readings; npCamOperation.pCamOperation.g_DetProcessChangeK = changeK;
                    npCamOperation.pCamOperation.g_DetStabMod = stabMod; npCamOperation.pCamOperation.g_DetStabHigh = stabHigh;
                    uCal.g_TouchupEnable = touchup; uCal.g_DetTempAvgC = avg;
                    uCom.Que_FpaTempHistory.Clear();
                    // The labels are restored through the main window's properties, the same way
                    // the program sets them.
                    uMain.VUi.IlblDetLive_Text = live; uMain.VUi.IlblDetSlope_Text = slope; uMain.VUi.IlblDetAvg_Text = detAvg; uMain.VUi.IcboLens_BackColor = lensColour;
                });
            }
            Assert.Empty(p.TakeMessages());
        }

        [Fact]
        public void AtomSdkReachesTheCameraOnlyOnItsPortAtItsBaudRate()
        {
            // The existing message log is saved so only the lines added by this test are searched
            // afterwards.
            string port = Environment.GetEnvironmentVariable("ATOM_CAMERA_PORT"), name = null, log = "";
            var baud = npAtomSDK.pAtomSDK.E_SDKBaud.B_115200;
            p.Run(() => { name = npAtomSettings.pAtomSettings.g_ComPortName; baud = npAtomSDK.pAtomSDK.g_BaudRate; log = npMessages.pMessages.g_MessageList ?? ""; });
            // The camera answers only on the port named in ATOM_CAMERA_PORT, here COM7.
            Environment.SetEnvironmentVariable("ATOM_CAMERA_PORT", "COM7");
            try
            {
                p.Run(() =>
                {
                    // Selecting COM3 succeeds, but the camera check on it fails and logs that
                    // nothing answers there at 115200 baud.
                    npAtomSettings.pAtomSettings.g_ComPortName = "COM3";
                    Assert.True(npAtomSDK.pAtomSDK.ACConfigSetPort());
                    Assert.False(npAtomSDK.pAtomSDK.ACConfigCheckCam());
                    npAtomSettings.pAtomSettings.g_ComPortName = "COM7";
                    // The right port at 9600 baud still gets no answer. The check passes only
                    // after the baud rate is back at 115200.
                    npAtomSDK.pAtomSDK.SetIni_BaudRate(npAtomSDK.pAtomSDK.E_SDKBaud.B_9600);
                    Assert.True(npAtomSDK.pAtomSDK.ACConfigSetPort());
                    Assert.False(npAtomSDK.pAtomSDK.ACConfigCheckCam());
                    npAtomSDK.pAtomSDK.SetIni_BaudRate(npAtomSDK.pAtomSDK.E_SDKBaud.B_115200);
                    Assert.True(npAtomSDK.pAtomSDK.ACConfigCheckCam());
                    // The serial number read is logged. The shutter pulse width write is refused
                    // outside factory mode.
                    Assert.True(npAtomSDK.pAtomSDK.ACConfigGetSerialNumber());
                    // the shutter pulse width is a factory setting
                    Assert.False(npAtomSDK.pAtomSDK.ACConfigSetShutterPulseWidth(70));
                    // closed from the window that Setup > Atom SDK opens
                    Tests.Ui.Click(uMain.VUi, "mnuAtomSDK_Click");
                    Tests.Ui.Click(npAtomSDK.pAtomSDK.g_Form, "btnCConfigCloseCam_Click");
                    npAtomSDK.pAtomSDK.g_Form.Close();
                    Assert.False(npAtomSDK.pAtomSDK.ACConfigGetFPATemp());
                });
                // Only the text appended after the saved log length is searched.
                string added = p.Run(() => npMessages.pMessages.g_MessageList).Substring(log.Length);
                Assert.Contains("the camera does not answer on COM3 at 115200 baud", added);
                Assert.Contains("the camera does not answer on COM7 at 9600 baud", added);
                Assert.Contains("Atom SDK CConfigGetSerialNumber: SIM000001", added);
                Assert.Contains("Atom SDK CConfigSetShutterPulseWidth failed: the camera is not in factory mode.", added);
                Assert.Contains("Atom SDK CConfigGetFPATemp failed: the camera is not connected (CConfigCheckCam).", added);
            }
            finally
            {
                // Port name and baud rate are restored before the environment variable, all inside
                // the finally block.
                p.Run(() => { npAtomSettings.pAtomSettings.g_ComPortName = name; npAtomSDK.pAtomSDK.SetIni_BaudRate(baud); });
                Environment.SetEnvironmentVariable("ATOM_CAMERA_PORT", port);
            }
        }

        [Fact]
        public void VideoCameraOnUsb3IsListedCapturesChangingFramesAndKeepsExposureInItsLimits()
        {
            // Video camera type, index and exposure are saved. StaticsKept covers the other
            // pVidGeni statics and is disposed at the end of the cleanup.
            var type = npVidUi.pVidUi.g_GeniType;
            var geniSettings = new StaticsKept(new[] { typeof(npVidGeni.pVidGeni) });
            int index = 0;
            double exposure = 0;
            p.Run(() =>
            {
                index = npVidUi.pVidUi.g_GeniIndex; exposure = npVidGeni.pVidGeni.g_ExposureTime;
                // The USB3 MIL system is allocated into the shared field by reference before the
                // video window opens on it.
                nuGenicam.uGenicam.AllocateMilSystem(nuGenicam.uGenicam.E_GeniType.Usb3, ref nuGenicam.uGenicam.g_milSystem_Usb3);
                npVidUi.pVidUi.g_GeniType = nuGenicam.uGenicam.E_GeniType.Usb3;
                npVidUi.pVidUi.g_GeniIndex = 0;
                npVidUi.pVidUi.Showform(uMain.VUi);
            });
            try
            {
                // Gives the window time to list the digitizers and allocate one.
                p.Pump(300);
                p.Run(() =>
                {
                    // Exactly one USB3 video digitizer must be listed.
                    Assert.Single(nuGenicam.uGenicam.g_DigitizerList_Vid);
                    Assert.True(nuGenicam.uGenicam.IsDigitizerAllocated_Vid());
                    nuGenicam.uGenicam.Set_GeniGrabbing_Vid(true);
                    Assert.True(nuGenicam.uGenicam.IsGrabbing_Vid());
                });
                p.Pump(600);
                int n = 0;
                // The display buffer's width, height and band count give its byte size n, e.g. 640
                // x 480 x 3 = 921600. The second read reuses n.
                byte[] first = p.Run(() => { MIL_INT sx = 0, sy = 0, nb = 0; MIL.MbufInquire(npVidUi.pVidUi.g_milDispImage, MIL.M_SIZE_X, ref sx); MIL.MbufInquire(npVidUi.pVidUi.g_milDispImage, MIL.M_SIZE_Y, ref sy);
                    MIL.MbufInquire(npVidUi.pVidUi.g_milDispImage, MIL.M_SIZE_BAND, ref nb); n = (int)(sx * sy * nb); var a = new byte[n]; MIL.MbufGet(npVidUi.pVidUi.g_milDispImage, a); return a; });
                p.Pump(600);
                byte[] second = p.Run(() => { var a = new byte[n]; MIL.MbufGet(npVidUi.pVidUi.g_milDispImage, a); return a; });
                // More than 20 distinct byte values means a picture. The second frame, 600 ms
                // later, must differ in over a tenth of its bytes.
                Assert.True(first.Distinct().Count() > 20);
                Assert.True(first.Zip(second, (a, b) => a != b).Count(d => d) > n / 10);

                p.Run(() =>
                {
                    // 2000 lies within the exposure limits and is kept. 1e12 is clamped to
                    // g_ExposureTimeMax.
                    npVidGeni.pVidGeni.SetIni_ExposureTime(2000, true, false);
                    Assert.Equal(2000, npVidGeni.pVidGeni.g_ExposureTime, 3);
                    npVidGeni.pVidGeni.SetIni_ExposureTime(1e12, true, false);
                    Assert.Equal(npVidGeni.pVidGeni.g_ExposureTimeMax, npVidGeni.pVidGeni.g_ExposureTime, 3);
                    nuGenicam.uGenicam.Set_GeniGrabbing_Vid(false);
                });
                p.Pump(300);
                Assert.False(p.Run(() => nuGenicam.uGenicam.IsGrabbing_Vid()));
            }
            finally
            {
                // Close the window, free the display, grab buffers and digitizer, and only then
                // free the USB3 system they were allocated on.
                p.Run(() =>
                {
                    if (npVidUi.pVidUi.g_FLoaded) npVidUi.pVidUi.g_Form.Close();
                    npVidUi.pVidUi.DeallocateDisplay();
                    nuGenicam.uGenicam.DeallocateImageGrabBuffers_Vid();
                    nuGenicam.uGenicam.DeallocateDigitizer_Vid();
                    nuGenicam.uGenicam.FreeMilSystem(ref nuGenicam.uGenicam.g_milSystem_Usb3);
                    nuGenicam.uGenicam.g_SystemAllocated_USB3 = false;
                    // The digitizer list and allocation flag are reset so a later test lists
                    // digitizers afresh.
                    nuGenicam.uGenicam.g_DigitizerList_Vid = null;
                    npVidUi.pVidUi.g_GeniType = type; npVidUi.pVidUi.g_GeniIndex = index; npVidGeni.pVidGeni.g_ExposureTime = exposure;
                    geniSettings.Dispose();
                });
            }
            Assert.Empty(p.TakeMessages());
        }

        [Fact]
        public void NetworkAddressesTypedInTheWindowAreKeptAsTwelveDigitsAndMalformedOnesAreRefused()
        {
            long camera = 0, gateway = 0;
            // Camera address and gateway are saved before the network window opens.
            p.Run(() => { camera = npNetwork.pNetwork.g_Network_CameraIPAddress; gateway = npNetwork.pNetwork.g_Network_Gateway; npNetwork.pNetwork.Showform(uMain.VUi); });
            // Path only. SaveINI creates the file and the finally block deletes it.
            string ini = Path.Combine(Path.GetTempPath(), "ixr_net_" + Guid.NewGuid().ToString("N") + ".ini");
            try
            {
                p.Run(() =>
                {
                    var f = npNetwork.pNetwork.g_Form;
                    var box = (System.Windows.Forms.MaskedTextBox)f.Controls.Find("mtbCameraIpAddress", true)[0];
                    var gate = (System.Windows.Forms.MaskedTextBox)f.Controls.Find("mtbGateway", true)[0];
                    // OnLostFocus is protected, so it is invoked through reflection. This raises
                    // the box's LostFocus handling as if focus had moved away.
                    var lostFocus = typeof(System.Windows.Forms.Control).GetMethod("OnLostFocus", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                    box.Text = "192.168.001.020";
                    lostFocus.Invoke(box, new object[] { EventArgs.Empty });
                    Assert.Equal(192168001020L, npNetwork.pNetwork.g_Network_CameraIPAddress);
                    // a small address is shown with its leading zeros
                    npNetwork.pNetwork.SetIni_CameraGateway(10000001);
                    // 10000001 padded to 12 digits is 000010000001, shown in groups of three.
                    Assert.Equal("000.010.000.001", gate.Text);
                    // saved and read back through the settings file
                    npNetwork.pNetwork.SaveINI(ini);
                    npNetwork.pNetwork.SetIni_CameraIPAddress(1);
                    npNetwork.pNetwork.LoadINI(ini);
                    Assert.Equal(192168001020L, npNetwork.pNetwork.g_Network_CameraIPAddress);
                    // Only three groups: the value is refused and left unchanged, and a format
                    // message is raised.
                    box.Text = "10.1.2";
                    lostFocus.Invoke(box, new object[] { EventArgs.Empty });
                    Assert.Equal(192168001020L, npNetwork.pNetwork.g_Network_CameraIPAddress);
                });
                Assert.Contains(p.TakeMessages(), m => m.StartsWith("The Camera IP Address:") && m.Contains("is not in the correct format."));
            }
            finally
            {
                p.Run(() =>
                {
                    // The window is closed before both addresses are restored through their
                    // setters.
                    npNetwork.pNetwork.g_Form.Close();
                    npNetwork.pNetwork.SetIni_CameraIPAddress(camera); npNetwork.pNetwork.SetIni_CameraGateway(gateway);
                });
                File.Delete(ini);
            }
        }
    }

    [Collection("Program")]
    public class CalibrationTests
    {
        readonly ProgramFixture p;
        public CalibrationTests(ProgramFixture p) { this.p = p; }

        /// <summary>
        /// Pixel count of the calibration image size. Get and Put copy exactly this many 16-bit
        /// values.
        /// </summary>
        static int Size { get { return uCal.g_ImageSizeX * uCal.g_ImageSizeY; } }

        static ushort[] Get(MIL_ID buf) { var a = new ushort[Size]; MIL.MbufGet(buf, a); return a; }

        /// <summary>
        /// Fills a 16-bit buffer from a per-pixel function, rounded to the nearest count.
        /// </summary>
        static void Put(MIL_ID buf, Func<int, double> pixel)
        {
            var a = new ushort[Size];
            for (int i = 0; i < a.Length; i++) a[i] = (ushort)Math.Round(pixel(i));
            MIL.MbufPut(buf, a);
        }

        /// <summary>
        /// Raw little-endian 16-bit bytes, low byte first, in the layout the .imb files are written
        /// in here. For example 12345 (0x3039) becomes 0x39, 0x30.
        /// </summary>
        static byte[] Bytes(Func<int, double> pixel)
        {
            var b = new byte[Size * 2];
            for (int i = 0; i < Size; i++) { ushort v = (ushort)Math.Round(pixel(i)); b[2 * i] = (byte)v; b[2 * i + 1] = (byte)(v >> 8); }
            return b;
        }

        // Per-pixel gain and offset of a detector that is not uniform: pixel i reads gain(i) * level + offset(i).
        static double Gain(int i) { return 0.8 + 0.4 * ((i * 7919) % 101) / 100.0; }
        /// <summary>
        /// For pixel 1: 104729 % 61 = 53, so the offset is 530 - 300 = 230. Pixel 0 gets -300.
        /// </summary>
        static double Offset(int i) { return ((i * 104729) % 61) * 10 - 300; }

        static string TempIni(string text)
        {
            string f = Path.Combine(Path.GetTempPath(), "ixr_cal_" + Guid.NewGuid().ToString("N") + ".ini");
            File.WriteAllText(f, text);
            return f;
        }

        [Fact]
        public void ShutterTouchupWithCorrectionLimitingClampsTheOffsetToTheLimit()
        {
            // StaticsKept restores the two touchup classes' statics when the using block ends.
            using (new StaticsKept(new[] { typeof(Ixromex.npAtomSetup.pAtomSetup), typeof(Ixromex.npAtomSettings.pAtomSettings) }))
            {
                ushort[] frame = null;
                // Index of the centre pixel: row H / 2, column W / 2, e.g. 240 * 640 + 320 =
                // 153920.
                int hot = uCal.g_ImageSizeY / 2 * uCal.g_ImageSizeX + uCal.g_ImageSizeX / 2;
                p.Run(() =>
                {
                    // The pre-touchup and calibrated buffers are copied out and written back in
                    // the inner finally block.
                    ushort[] pre = Get(uCal.g_milPreTouchupU16), cal = Get(uCal.g_milCalU16);
                    try
                    {
                        // a flat closed-shutter frame of 8000 with one pixel 2000 counts (20 K) hot;
                        // corrections are limited to 1 K (100 counts)
                        Ixromex.npAtomSetup.pAtomSetup.g_TouchupRankFilterSize = Ixromex.npAtomSetup.pAtomSetup.E_TouchupAreaFilter._3x3;
                        Ixromex.npAtomSetup.pAtomSetup.g_TouchupConvFilterSize = Ixromex.npAtomSetup.pAtomSetup.E_TouchupAreaFilter._3x3;
                        Ixromex.npAtomSetup.pAtomSetup.AllocateMilBuffersTouchupImages();
                        Ixromex.npAtomSetup.pAtomSetup.AllocateMilBuffersTouchupFilters();
                        Ixromex.npAtomSetup.pAtomSetup.CreateTouchupRankAndConvFilters();
                        // One touchup image, none skipped and none averaged, so the single added
                        // frame alone sets the offset.
                        Ixromex.npAtomSetup.pAtomSetup.g_TouchupImages = 1;
                        Ixromex.npAtomSetup.pAtomSetup.g_TouchupPreImagesToSkip = 0;
                        Ixromex.npAtomSetup.pAtomSetup.g_TouchupsToAverage = 1;
                        Ixromex.npAtomSetup.pAtomSetup.g_TouchupCorrectionLimiting = true;
                        // The limit in kelvin is 100 counts divided by counts per kelvin.
                        Ixromex.npAtomSetup.pAtomSetup.g_TouchupMaxCorrectionK = 100.0 / uCal.g_16BitResolution;
                        Ixromex.npAtomSettings.pAtomSettings.g_UniformShutterTouchups = false;
                        Put(uCal.g_milPreTouchupU16, i => i == hot ? 10000 : 8000);
                        // The process is marked as a touchup before the private touchupStartInit
                        // runs and the frame is added.
                        Ixromex.npAtomSetup.pAtomSetup.g_ProcessActive = Ixromex.npAtomSetup.pAtomSetup.E_Process.touchup;
                        Priv.Call(typeof(Ixromex.npAtomSetup.pAtomSetup), "touchupStartInit");
                        Ixromex.npAtomSetup.pAtomSetup.AddTouchupImage();

                        // the offset is applied to the next frame, the same scene
                        Put(uCal.g_milCalU16, i => i == hot ? 10000 : 8000);
                        Ixromex.npAtomSetup.pAtomSetup.TouchupOffset_Apply();
                        frame = Get(uCal.g_milCalU16);
                    }
                    finally
                    {
                        // Touchup queue, image and filter buffers are freed before the two shared
                        // buffers get their saved contents back.
                        Ixromex.npAtomSetup.pAtomSetup.FreeMILBuffersTouchupQueue();
                        Ixromex.npAtomSetup.pAtomSetup.FreeMILBuffersTouchupImages();
                        Ixromex.npAtomSetup.pAtomSetup.FreeMILBuffersTouchupFilter();
                        MIL.MbufPut(uCal.g_milPreTouchupU16, pre);
                        MIL.MbufPut(uCal.g_milCalU16, cal);
                    }
                });
                // no camera port here, so opening the shutter again is refused
                Assert.Equal(new[] { "The camera shutter could not be opened to end the touchup calibraton." }, Priv.Messages(p));
                // the hot pixel is corrected by the limit, the flat ones are left as they are
                Assert.Equal(9900, frame[hot]);
                Assert.Equal(8000, frame[0]);
                // The right neighbour has the hot pixel inside its 3x3 area, yet it stays at 8000.
                Assert.Equal(8000, frame[hot + 1]);
            }
        }

        [Fact]
        public void NucFromTwoFlatFieldsCorrectsEveryPixelToTheSceneLevel()
        {
            // The NUC tree lives under the application's Calibration folder. Whether the folder
            // existed decides how much is deleted afterwards.
            string dir = Path.Combine(uUtility.g_AppDir, "Calibration");
            bool dirExisted = Directory.Exists(dir);
            // Two detector temperatures, 20 and 40 C, each with blackbodies at 20 and 60 C, and
            // one lookup for lens 0, range 0.
            string ini = TempIni("[Fixed_Calibration]\r\nNucNumDetTempsLens0Range0=2\r\n" +
                "NucLowBBtempLens0Range0DetTemp0=20\r\nNucHiBBtempLens0Range0DetTemp0=60\r\nNucDetTempLens0Range0DetTemp0=20\r\n" +
                "NucLowBBtempLens0Range0DetTemp1=20\r\nNucHiBBtempLens0Range0DetTemp1=60\r\nNucDetTempLens0Range0DetTemp1=40\r\n" +
                "NumLookupsLens0Range0=1\r\nLookupMaxLens0Range0Lookup0=550\r\n");
            ushort[] image = null;
            int detTemps = 0;
            try
            {
                p.Run(() =>
                {
                    Assert.Equal(1, uCal.g_NumLenses);
                    // Blackbody counts: temperature times the NUC counts per degree plus the
                    // zero-degree count.
                    double lo = 20 * uCal.g_16BitResNuc[0, 0] + uCal.g_16Bit0, hi = 60 * uCal.g_16BitResNuc[0, 0] + uCal.g_16Bit0;
                    // the flat fields of the two blackbodies, taken at detector temperatures 20 and 40 C;
                    // at 40 C the detector reads 50 counts higher everywhere
                    for (int t = 0; t < 2; t++)
                    {
                        string d = Path.Combine(dir, "NUC", "Lens0", "Range0", "DetTemp" + t);
                        Directory.CreateDirectory(d);
                        // Only the 40 C low image is written directly. The 20 C low image is saved
                        // through the Calibration window below.
                        if (t > 0) File.WriteAllBytes(Path.Combine(d, "NucLowBBtemp.imb"), Bytes(i => Gain(i) * lo + Offset(i) + 50 * t));
                        File.WriteAllBytes(Path.Combine(d, "NucHiBBtemp.imb"), Bytes(i => Gain(i) * hi + Offset(i) + 50 * t));
                    }
                    // the low one at 20 C is saved from the Calibration window (raw data shown, 32 images averaged),
                    // its save dialog answered from a UI timer with the name it proposes
                    bool avg = uImage.g_ImageAvgEnable; uImage.E_ImageAveraging avgCount = uImage.g_ImageAveraging;
                    double[] pal = { uPalette.g_AbsMaxC, uPalette.g_AbsMinC, uPalette.g_SubMaxC, uPalette.g_SubMinC };
                    ushort[] abs = Get(uImage.g_milAbsU16);
                    // The 20 C low flat field is placed in the absolute image before averaging is
                    // turned on.
                    Put(uImage.g_milAbsU16, i => Gain(i) * lo + Offset(i));
                    uImage.SetIni_ImageAveragingEnable(true); uImage.SetIni_ImageAveraging(uImage.E_ImageAveraging._32);
                    uCal.g_RawDataDisplayOn = true;
                    npCalibration.pCalibration.Showform(uMain.VUi);
                    // The window adds the low image for detector temperature index 0, then saves
                    // the average.
                    Form cal = npCalibration.pCalibration.g_Form;
                    ((NumericUpDown)cal.Controls.Find("nudNucBbDetTemp", true)[0]).Value = 0;
                    ((RadioButton)cal.Controls.Find("radNucBbLow", true)[0]).PerformClick();
                    ((Button)cal.Controls.Find("btnAddNucImage", true)[0]).PerformClick();
                    // The save dialog blocks inside PerformClick, so this timer clicks the newest
                    // open form's accept button. It disposes itself first so it fires only once.
                    Timer answer = new Timer { Interval = 200 };
                    answer.Tick += (s, e) => { answer.Dispose(); Application.OpenForms[Application.OpenForms.Count - 1].AcceptButton.PerformClick(); };
                    answer.Start();
                    ((Button)cal.Controls.Find("btnSaveNucAverage", true)[0]).PerformClick();
                    cal.Close();
                    // The settings saved before opening the window are put back.
                    uImage.SetIni_ImageAveragingEnable(avg); uImage.SetIni_ImageAveraging(avgCount);
                    uPalette.g_AbsMaxC = pal[0]; uPalette.g_AbsMinC = pal[1]; uPalette.g_SubMaxC = pal[2]; uPalette.g_SubMinC = pal[3];
                    MIL.MbufPut(uImage.g_milAbsU16, abs);
                    // The NUC detector temperature count and process image are saved before
                    // LoadINIFixed_Cal and the NUC run change them.
                    detTemps = npCalibration.pCalibration.g_NucNumDetTemps[0, 0];
                    image = Get(uImage.g_milProcessU16);

                    npCalibration.pCalibration.LoadINIFixed_Cal(ini);
                    npCalibration.pCalibration.AllocateMilBuffersNuc();
                    npCalibration.pCalibration.LoadNucImages();
                    // Two detector temperatures times a low and a high image each gives four
                    // loads.
                    Assert.Equal(4, uUtility.g_NucImageLoads);
                    npCalibration.pCalibration.CreateNucErrorCoeffs();
                    // halfway between the two detector temperatures the detector reads 25 counts higher
                    npCalibration.pCalibration.InterpolateNuc_Task(0, 0, 30).Wait();

                    // A 35 C scene, with the detector offset halfway between 0 and 50 counts.
                    double scene = 35 * uCal.g_16BitResNuc[0, 0] + uCal.g_16Bit0;
                    Put(uImage.g_milProcessU16, i => Gain(i) * scene + Offset(i) + 25);
                    npCalibration.pCalibration.Nuc_Apply_Threadlock(0, 0);
                    ushort[] corrected = Get(uImage.g_milProcessU16);
                    // Sampled pixels, then every pixel, must land within one count of the scene
                    // level. The 1.01 allows for rounding.
                    Assert.All(new[] { 0, 1, 641, 100000, 200001, Size - 1 }, i => Assert.InRange(corrected[i], scene - 1, scene + 1));
                    Assert.True(corrected.All(v => Math.Abs(v - scene) <= 1.01));
                });
            }
            finally
            {
                p.Run(() =>
                {
                    npCalibration.pCalibration.FreeMILBuffersNuc();
                    npCalibration.pCalibration.g_NucNumDetTemps[0, 0] = detTemps;
                    if (image != null) MIL.MbufPut(uImage.g_milProcessU16, image);
                });
                // A folder that existed before keeps everything but the Lens0 NUC tree. A folder
                // this test created is removed whole.
                if (dirExisted) Directory.Delete(Path.Combine(dir, "NUC", "Lens0"), true); else Directory.Delete(dir, true);
                File.Delete(ini);
            }
            Assert.Empty(p.TakeMessages());
        }

        [Fact]
        public void PlanckRadianceAt10MicronsAndTheTemperatureBackFromIt()
        {
            // The Planck window is opened first and closed in the finally block.
            p.Run(() => npPlanck.pPlanck.Showform(uMain.VUi));
            try
            {
                p.Run(() =>
                {
                    var f = npPlanck.pPlanck.g_Form;
                    Func<string, System.Windows.Forms.Control> c = n => f.Controls.Find(n, true)[0];
                    // Spectral radiance at 10 µm in W/(m² sr µm): c1 / (λ^5 (e^(c2 / λT) - 1)),
                    // with λ^5 = 1e5. At 298.15 K this is 1191.1 / (e^4.826 - 1), about 9.63.
                    Func<double, double> planck = k => 1.1911e8 / (1e5 * (Math.Exp(14388 / (10 * k)) - 1));
                    ((System.Windows.Forms.NumericUpDown)c("nudEmiss")).Value = 1;
                    ((System.Windows.Forms.NumericUpDown)c("nudTempC")).Value = 25;
                    // A blackbody at 25 C must show the computed radiance to two decimals.
                    Assert.Equal(planck(298.15), double.Parse(c("lblRadiance").Text), 2);
                    // a grey body of emissivity 0.5 sends half its own radiance and reflects half the ambient's
                    ((System.Windows.Forms.NumericUpDown)c("nudAmbC")).Value = 100;
                    ((System.Windows.Forms.NumericUpDown)c("nudEmiss")).Value = 0.5m;
                    // With emissivity 0.5 and a 100 C ambient, the shown radiance is the mean of
                    // the two radiances.
                    Assert.Equal((planck(298.15) + planck(373.15)) / 2, double.Parse(c("lblRadiance").Text), 2);
                    // back from radiance to temperature: the grey body at 150 C
                    double r = 0.5 * planck(423.15) + 0.5 * planck(373.15);
                    ((System.Windows.Forms.NumericUpDown)c("nudRadiance")).Value = (decimal)Math.Round(r, 4);
                    Assert.Equal(150, double.Parse(c("lblTemperature").Text), 1);
                });
            }
            finally { p.Run(() => npPlanck.pPlanck.g_Form.Close()); }
            Assert.Empty(p.TakeMessages());
        }

        [Fact]
        public void UniformityFromALowAndAHighReferenceImageFlattensTheScene()
        {
            ushort[] disp = null, proc = null;
            double lowC = 0, hiC = 0, savedLow = 0, savedHi = 0;
            // Reference images go under the file folder's Uniformity folder. Whether it existed
            // decides the cleanup.
            string dir = Path.Combine(uUtility.g_FileDir, "Uniformity");
            bool dirExisted = Directory.Exists(dir);
            try
            {
                p.Run(() =>
                {
                    // Low and high temperatures and the saved temperatures are read first, then
                    // restored through setters.
                    var u = npUniformity.pUniformity.p_ImageTempCLow;
                    disp = Get(uDisplay.g_milDispImageU16); proc = Get(uImage.g_milProcessU16);
                    lowC = u[0, 0]; hiC = npUniformity.pUniformity.p_ImageTempCHi[0, 0];
                    savedLow = npUniformity.pUniformity.p_SavedImageTempCLow[0, 0]; savedHi = npUniformity.pUniformity.p_SavedImageTempCHi[0, 0];
                    // Counts for a temperature: c times counts per degree plus the zero-degree
                    // count.
                    Func<double, double> level = c => c * uCal.g_16BitResolution + uCal.g_16Bit0;

                    // The low reference is taken at 20 C and the high at 80 C from the display
                    // buffer. Each save must succeed and write its .imb file.
                    npUniformity.pUniformity.p_ImageTempCLow[0, 0] = 20;
                    Put(uDisplay.g_milDispImageU16, i => Gain(i) * level(20) + Offset(i));
                    Assert.True(npUniformity.pUniformity.SaveImage(0, 0, npUniformity.pUniformity.E_LowHi.low_));
                    npUniformity.pUniformity.p_ImageTempCHi[0, 0] = 80;
                    Put(uDisplay.g_milDispImageU16, i => Gain(i) * level(80) + Offset(i));
                    Assert.True(npUniformity.pUniformity.SaveImage(0, 0, npUniformity.pUniformity.E_LowHi.hi_));
                    Assert.True(File.Exists(Path.Combine(dir, "UniImageLowLens0Range0.imb")) && File.Exists(Path.Combine(dir, "UniImageHiLens0Range0.imb")));

                    // A scene at 45 C between the two references comes out flat within one count.
                    Put(uImage.g_milProcessU16, i => Gain(i) * level(45) + Offset(i));
                    npUniformity.pUniformity.Uniformity_Apply(0, 0);
                    Assert.True(Get(uImage.g_milProcessU16).All(v => Math.Abs(v - level(45)) <= 1.01));

                    // with only the low reference, the offset at 20 C is taken away and the gain stays
                    npUniformity.pUniformity.g_ImageExistsHi[0, 0] = false;
                    npUniformity.pUniformity.CreateErrorCoeffs();
                    Put(uImage.g_milProcessU16, i => Gain(i) * level(20) + Offset(i) + 7);
                    npUniformity.pUniformity.Uniformity_Apply(0, 0);
                    Assert.True(Get(uImage.g_milProcessU16).All(v => Math.Abs(v - level(20) - 7) <= 1.01));
                });
            }
            finally
            {
                p.Run(() =>
                {
                    // The existence flags are set false through their setters, then the
                    // temperatures and buffers are restored.
                    npUniformity.pUniformity.SetIni_ImageExistsLow(0, 0, false);
                    npUniformity.pUniformity.SetIni_ImageExistsHi(0, 0, false);
                    npUniformity.pUniformity.p_ImageTempCLow[0, 0] = lowC; npUniformity.pUniformity.p_ImageTempCHi[0, 0] = hiC;
                    npUniformity.pUniformity.SetIni_SavedImageTempLow(0, 0, savedLow); npUniformity.pUniformity.SetIni_SavedImageTempHi(0, 0, savedHi);
                    if (disp != null) MIL.MbufPut(uDisplay.g_milDispImageU16, disp);
                    if (proc != null) MIL.MbufPut(uImage.g_milProcessU16, proc);
                });
                // A folder that existed keeps everything but the two files. A created folder is
                // deleted whole.
                if (dirExisted) { File.Delete(Path.Combine(dir, "UniImageLowLens0Range0.imb")); File.Delete(Path.Combine(dir, "UniImageHiLens0Range0.imb")); }
                else if (Directory.Exists(dir)) Directory.Delete(dir, true);
            }
            Assert.Empty(p.TakeMessages());
        }

        [Fact]
        public void AUniformityReferenceMarkedSavedButMissingOnDiskCorrectsNothing()
        {
            ushort[] proc = null;
            bool existsLow = false, existsHi = false;
            double lowC = 0;
            // The low reference file for lens 0, range 0. The test needs it absent.
            string file = Path.Combine(uUtility.g_FileDir, "Uniformity", "UniImageLowLens0Range0.imb");
            try
            {
                p.Run(() =>
                {
                    var u = npUniformity.pUniformity.g_ImageExistsLow;
                    existsLow = u[0, 0]; existsHi = npUniformity.pUniformity.g_ImageExistsHi[0, 0];
                    lowC = npUniformity.pUniformity.p_ImageTempCLow[0, 0];
                    proc = Get(uImage.g_milProcessU16);
                    Assert.False(File.Exists(file));
                    Func<double, double> level = c => c * uCal.g_16BitResolution + uCal.g_16Bit0;

                    // the settings say a low reference at 20 C was saved, but its file is gone
                    npUniformity.pUniformity.g_ImageExistsLow[0, 0] = true;
                    npUniformity.pUniformity.g_ImageExistsHi[0, 0] = false;
                    npUniformity.pUniformity.p_ImageTempCLow[0, 0] = 20;
                    npUniformity.pUniformity.LoadImages();
                    npUniformity.pUniformity.CreateErrorCoeffs();

                    Put(uImage.g_milProcessU16, i => Gain(i) * level(45) + Offset(i));
                    ushort[] frame = Get(uImage.g_milProcessU16);
                    npUniformity.pUniformity.Uniformity_Apply(0, 0);
                    // With no reference loaded, the frame must come back unchanged.
                    Assert.Equal(frame, Get(uImage.g_milProcessU16));
                });
            }
            finally
            {
                p.Run(() =>
                {
                    npUniformity.pUniformity.g_ImageExistsLow[0, 0] = existsLow;
                    npUniformity.pUniformity.g_ImageExistsHi[0, 0] = existsHi;
                    npUniformity.pUniformity.p_ImageTempCLow[0, 0] = lowC;
                    if (proc != null) MIL.MbufPut(uImage.g_milProcessU16, proc);
                });
            }
            // The load reports the file name as not found.
            Assert.Contains(p.TakeMessages(), m => m.Contains("UniImageLowLens0Range0.imb") && m.Contains("was not found"));
        }

        [Fact]
        public void ARadialLensCorrectionOfOrderOneRisesInProportionToTheRadius()
        {
            var P = typeof(npLensCal.pLensCal);
            // Reads a private static per-lens, per-range array of pLensCal by name through
            // reflection.
            Func<string, double[,]> field = n => (double[,])P.GetField(n, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
            ushort[] proc = null;
            bool lensCal = false, radial = false, optical = false, offset = false;
            double scale = 0, fine = 0, order = 0;
            int l = 0, r = 0;
            try
            {
                p.Run(() =>
                {
                    // Enables, scale, fine tune and order for the current lens and range are saved
                    // before the radial part is set up alone.
                    l = uCal.g_Lens; r = uCal.g_Range;
                    lensCal = npLensCal.pLensCal.g_LensCalEnable[l, r]; radial = npLensCal.pLensCal.g_RadialEnable[l, r];
                    optical = npLensCal.pLensCal.g_OpticalEnable[l, r]; offset = npLensCal.pLensCal.g_OffsetEnable[l, r];
                    scale = field("p_RadialScaleFactor")[l, r]; fine = field("p_RadialFineTune")[l, r]; order = field("p_RadialPolyOrder")[l, r];
                    proc = Get(uImage.g_milProcessU16);

                    // only the radial part, a fixed 1 C at the corner radius R
                    npLensCal.pLensCal.SetIni_OpticalEnable(false, false);
                    npLensCal.pLensCal.SetIni_OffsetEnable(false);
                    npLensCal.pLensCal.SetIni_RadialScaleFactor(0);
                    npLensCal.pLensCal.SetIni_RadialFineTune(1);
                    npLensCal.pLensCal.SetIni_LensCalEnable(true, false);
                    npLensCal.pLensCal.SetIni_RadialEnable(true, false);
                    npLensCal.pLensCal.SetIni_RadialPolyOrder(3, false);
                    npLensCal.pLensCal.SetIni_RadialPolyOrder(1);

                    // A flat 20000 image, so each pixel's rise is the correction itself.
                    Put(uImage.g_milProcessU16, i => 20000);
                    npLensCal.pLensCal.OpticalOffsetRadial_Apply();
                    ushort[] image = Get(uImage.g_milProcessU16);
                    int w = uCal.g_ImageSizeX, h = uCal.g_ImageSizeY;
                    // The centre lies between the middle pixels. For 640 x 480, cx = 319.5, cy =
                    // 239.5 and R = sqrt(320.5² + 240.5²), about 400.7.
                    double cx = w / 2.0 - 0.5, cy = h / 2.0 - 0.5, R = Math.Sqrt((w - cx) * (w - cx) + (h - cy) * (h - cy));
                    foreach (int i in new[] { 0, (h / 2) * w + w / 2, (h / 2) * w + w / 2 + 100, (h / 4) * w + w / 4, Size - 1 })
                    {
                        double dx = i % w - cx, dy = i / w - cy;
                        // Expected: 20000 plus one degree times r / R. Pixel 0 has r about 399.3,
                        // so at 100 counts per degree it gets about 20099.6.
                        Assert.InRange(image[i], 20000 + uCal.g_16BitResolution * Math.Sqrt(dx * dx + dy * dy) / R - 1, 20000 + uCal.g_16BitResolution * Math.Sqrt(dx * dx + dy * dy) / R + 1);
                    }
                });
            }
            finally
            {
                p.Run(() =>
                {
                    npLensCal.pLensCal.SetIni_RadialPolyOrder(order, false);
                    npLensCal.pLensCal.SetIni_RadialScaleFactor(scale);
                    npLensCal.pLensCal.SetIni_RadialFineTune(fine);
                    npLensCal.pLensCal.SetIni_OffsetEnable(offset);
                    npLensCal.pLensCal.SetIni_OpticalEnable(optical, false);
                    npLensCal.pLensCal.SetIni_RadialEnable(radial, false);
                    npLensCal.pLensCal.SetIni_LensCalEnable(lensCal, false);
                    // The radial curve and correction are recomputed only when the restored
                    // settings enable them.
                    if (lensCal && radial) { npLensCal.pLensCal.CalcRadialCurve(); npLensCal.pLensCal.CalcRadialCorrection(); }
                    if (proc != null) MIL.MbufPut(uImage.g_milProcessU16, proc);
                });
            }
            Assert.Empty(p.TakeMessages());
        }

        [Fact]
        public void LensCurveCoefficientsFitTheCalibrationPointsOrAreRefusedWithTooFewPoints()
        {
            // Every calibration point slot of the current lens and range is saved.
            var saved = new npLensCoef.pLensCoef.S_CalPt[npLensCoef.pLensCoef.NUM_CAL_PTS_MAX];
            int order = 0;
            string log = "";
            p.Run(() =>
            {
                for (int k = 0; k < saved.Length; k++) saved[k] = npLensCoef.pLensCoef.g_CalPtsC[uCal.g_Lens, uCal.g_Range, k];
                order = npLensCoef.pLensCoef.g_Order[uCal.g_Lens, uCal.g_Range];
            });
            try
            {
                p.Run(() =>
                {
                    int l = uCal.g_Lens, r = uCal.g_Range;
                    var pts = npLensCoef.pLensCoef.g_CalPtsC;
                    // All slots are cleared so only the four points written below exist.
                    for (int k = 0; k < saved.Length; k++) pts[l, r, k] = new npLensCoef.pLensCoef.S_CalPt();
                    // target = 2 + 0.9 reading + 0.001 reading^2, points in slots 0, 3, 7, 8 (gaps are skipped)
                    foreach (int k in new[] { 0, 3, 7, 8 })
                    {
                        // Readings 5, 35, 75 and 85. At 5 the target is 2 + 4.5 + 0.025 = 6.525.
                        double x = 10 * k + 5;
                        pts[l, r, k].Exists_ = true; pts[l, r, k].Reading_ = x; pts[l, r, k].Target_ = 2 + 0.9 * x + 0.001 * x * x;
                    }
                    npLensCoef.pLensCoef.g_Order[l, r] = 2;
                    // Set to 99 so the test shows an order-2 fit clears the cubic coefficient.
                    npLensCoef.pLensCoef.g_CalCurveCoef3[l, r] = 99;
                    // Only slots marked as existing are counted.
                    Assert.Equal(4, npLensCoef.pLensCoef.CalcNumDataPts());
                    npLensCoef.pLensCoef.CalcCurveCoefficients();
                    Assert.True(npLensCoef.pLensCoef.g_CoefficientsCalculated[l, r]);
                    Assert.Equal(2, npLensCoef.pLensCoef.g_CalCurveCoef0[l, r], 6);
                    Assert.Equal(0.9, npLensCoef.pLensCoef.g_CalCurveCoef1[l, r], 6);
                    Assert.Equal(0.001, npLensCoef.pLensCoef.g_CalCurveCoef2[l, r], 8);
                    Assert.Equal(0, npLensCoef.pLensCoef.g_CalCurveCoef3[l, r]);

                    // an order-3 fit needs more than 3 points
                    log = npMessages.pMessages.g_MessageList ?? "";
                    // Three points remain, which is too few for order 3. The coefficients are
                    // marked not calculated.
                    pts[l, r, 8].Exists_ = false;
                    npLensCoef.pLensCoef.g_Order[l, r] = 3;
                    npLensCoef.pLensCoef.CalcCurveCoefficients();
                    Assert.False(npLensCoef.pLensCoef.g_CoefficientsCalculated[l, r]);
                });
                Assert.Contains("not enough lens temperature calibration points", p.Run(() => npMessages.pMessages.g_MessageList).Substring(log.Length));
            }
            finally
            {
                p.Run(() =>
                {
                    // Points, order and coefficients are restored, and the calculated flag is
                    // cleared.
                    for (int k = 0; k < saved.Length; k++) npLensCoef.pLensCoef.g_CalPtsC[uCal.g_Lens, uCal.g_Range, k] = saved[k];
                    npLensCoef.pLensCoef.g_Order[uCal.g_Lens, uCal.g_Range] = order;
                    npLensCoef.pLensCoef.g_CoefficientsCalculated[uCal.g_Lens, uCal.g_Range] = false;
                    foreach (var c in new[] { npLensCoef.pLensCoef.g_CalCurveCoef0, npLensCoef.pLensCoef.g_CalCurveCoef1, npLensCoef.pLensCoef.g_CalCurveCoef2, npLensCoef.pLensCoef.g_CalCurveCoef3 })
                        c[uCal.g_Lens, uCal.g_Range] = 0;
                });
            }
        }

        [Fact]
        public void BadPixelsAreFoundAgainstTheirNeighboursAndReplacedByTheNearestGoodPixel()
        {
            int W = 0;
            byte[] factory = null, user = null;
            ushort[] proc = null;
            double meanDev = 0;
            p.Run(() =>
            {
                W = uCal.g_ImageSizeX;
                // The factory and user masks, the process image and the tolerance are saved before
                // they are overwritten.
                factory = new byte[Size]; MIL.MbufGet(npCalibration.pCalibration.g_milFactoryBprMaskU8, factory);
                user = new byte[Size]; MIL.MbufGet(npBpr.pBpr.g_milUserBprMaskU8, user);
                proc = Get(uImage.g_milProcessU16);
                meanDev = npCalibration.pCalibration.g_BprMeanDevK;
            });
            MIL_ID image = MIL.M_NULL;
            try
            {
                p.Run(() =>
                {
                    // a smooth scene with a hot pixel, a cold pixel and one 0.5 K off, which is within the 1 K tolerance
                    MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY, 16 + MIL.M_UNSIGNED, MIL.M_IMAGE + MIL.M_PROC, ref image);
                    // A smooth ramp of one count per column and two per row. It has a pixel 500
                    // high at (200, 100), one 400 low at (50, 300) and one 50 high at (10, 10).
                    Put(image, i => 12000 + i % W + 2 * (i / W) + (i == 100 * W + 200 ? 500 : i == 300 * W + 50 ? -400 : i == 10 * W + 10 ? 50 : 0));
                    // 1 K tolerance. The 50-count pixel stays within it, so exactly the two others
                    // are flagged.
                    npCalibration.pCalibration.g_BprMeanDevK = 1;
                    Assert.Equal(2, npCalibration.pCalibration.CreateFactoryBprMask(image));
                    var mask = new byte[Size];
                    MIL.MbufGet(npCalibration.pCalibration.g_milFactoryBprMaskU8, mask);
                    Assert.Equal(new[] { 100 * W + 200, 300 * W + 50 }, Enumerable.Range(0, Size).Where(i => mask[i] != 0));

                    // the user's bad pixels take the value of the nearest good pixel: left, else right, ...
                    MIL.MbufClear(npBpr.pBpr.g_milUserBprMaskU8, 0);
                    // Arguments are row then column. Row 60 has two bad neighbours at columns 5
                    // and 6.
                    npBpr.pBpr.AddBadPixelToUserBprMask(100, 200);
                    npBpr.pBpr.AddBadPixelToUserBprMask(50, 0);
                    npBpr.pBpr.AddBadPixelToUserBprMask(60, 5);
                    npBpr.pBpr.AddBadPixelToUserBprMask(60, 6);
                    // Every pixel value is its index mod 50000, so each replacement shows which
                    // pixel it was taken from.
                    Put(uImage.g_milProcessU16, i => i % 50000);
                    npCalibration.pCalibration.Bpr_ApplyLookup_Threadlock();
                    ushort[] fixedImage = Get(uImage.g_milProcessU16);
                    // Row 100, column 200 takes its left neighbour. Column 0 has none and takes
                    // column 1. Column 5 takes column 4. Column 6's left neighbour is bad, so it
                    // takes column 7.
                    Assert.Equal((100 * W + 199) % 50000, fixedImage[100 * W + 200]);
                    Assert.Equal((50 * W + 1) % 50000, fixedImage[50 * W]);
                    Assert.Equal((60 * W + 4) % 50000, fixedImage[60 * W + 5]);
                    Assert.Equal((60 * W + 7) % 50000, fixedImage[60 * W + 6]);
                    // Only the four listed pixels change.
                    Assert.Equal(Size - 4, Enumerable.Range(0, Size).Count(i => fixedImage[i] == i % 50000));

                    // a pixel taken off the list is left alone again
                    npBpr.pBpr.RemoveBadPixelFromUserBprMask(100, 200);
                    Put(uImage.g_milProcessU16, i => i % 50000);
                    npCalibration.pCalibration.Bpr_ApplyLookup_Threadlock();
                    Assert.Equal((100 * W + 200) % 50000, Get(uImage.g_milProcessU16)[100 * W + 200]);
                });
            }
            finally
            {
                p.Run(() =>
                {
                    // The temporary image is freed and the masks restored.
                    // BprContext_Assign_Threadlock then rebuilds the replacement from the restored
                    // masks.
                    if (image != MIL.M_NULL) MIL.MbufFree(image);
                    npCalibration.pCalibration.g_BprMeanDevK = meanDev;
                    MIL.MbufPut(npCalibration.pCalibration.g_milFactoryBprMaskU8, factory);
                    MIL.MbufPut(npBpr.pBpr.g_milUserBprMaskU8, user);
                    npCalibration.pCalibration.BprContext_Assign_Threadlock();
                    MIL.MbufPut(uImage.g_milProcessU16, proc);
                });
            }
            Assert.Empty(p.TakeMessages());
        }

        [Fact]
        public void AClickToAddABadPixelMarksThePixelUnderThePointer()
        {
            int W = 0;
            byte[] user = null;
            bool show = false;
            var tool = uDisplay.E_SelectedTool.pointer;
            p.Run(() =>
            {
                W = uCal.g_ImageSizeX;
                // User mask, overlay setting and selected tool are saved before the display is set
                // up.
                user = new byte[Size]; MIL.MbufGet(npBpr.pBpr.g_milUserBprMaskU8, user);
                show = npBpr.pBpr.g_ShowUserBpr; tool = uDisplay.g_SelectedTool;
            });
            try
            {
                p.Run(() =>
                {
                    // Zoom 1 and no pan make display coordinates equal image coordinates.
                    MIL.MdispZoom(uDisplay.g_milDisplay, 1, 1);
                    MIL.MdispPan(uDisplay.g_milDisplay, 0, 0);
                    MIL.MbufClear(npBpr.pBpr.g_milUserBprMaskU8, 0);
                    npBpr.pBpr.g_ShowUserBpr = true;
                    uDisplay.g_SelectedTool = uDisplay.E_SelectedTool.pointer;
                    // at zoom 1 display (3, 5) shows pixel (3, 5), and display (0, 0) pixel (0, 0)
                    foreach (var pt in new[] { new System.Drawing.Point(3, 5), new System.Drawing.Point(0, 0) })
                    {
                        // Add mode is set again before each click.
                        npBpr.pBpr.Set_UserBprAddRemove(npCalibration.pCalibration.E_BprAddRemove.add);
                        uDisplay.PanMouseDown(pt);
                    }
                    var mask = new byte[Size];
                    MIL.MbufGet(npBpr.pBpr.g_milUserBprMaskU8, mask);
                    // Point (3, 5) marks index 5 * W + 3 and (0, 0) marks 0, listed in index
                    // order.
                    Assert.Equal(new[] { 0, 5 * W + 3 }, Enumerable.Range(0, Size).Where(i => mask[i] != 0));
                });
            }
            finally
            {
                p.Run(() =>
                {
                    // Add mode is reset to noChange before the saved mask is written back and the
                    // replacement rebuilt.
                    npBpr.pBpr.Set_UserBprAddRemove(npCalibration.pCalibration.E_BprAddRemove.noChange);
                    npBpr.pBpr.g_ShowUserBpr = show; uDisplay.g_SelectedTool = tool;
                    MIL.MbufPut(npBpr.pBpr.g_milUserBprMaskU8, user);
                    npCalibration.pCalibration.BprContext_Assign_Threadlock();
                });
            }
            Assert.Empty(p.TakeMessages());
        }

        [Fact]
        public void ColumnNoiseIsTheSpreadLeftAfterTheLocalTrendIsTakenOut()
        {
            ushort[] final = null;
            bool enable = false;
            int norm = 0, num = 0;
            var units = npNoise.pNoise.E_Units.bits;
            p.Run(() =>
            {
                final = Get(uImage.g_milFinalU16);
                enable = npNoise.pNoise.g_SpatialColumnEnable; norm = npNoise.pNoise.g_SpatialColumnNorm; num = npNoise.pNoise.g_StdDevNum; units = npNoise.pNoise.g_Units;
                npNoise.pNoise.Showform(uMain.VUi);
            });
            try
            {
                p.Run(() =>
                {
                    // Column noise uses a fit over N = 5 columns on each side, one standard
                    // deviation, in counts.
                    int W = uCal.g_ImageSizeX, N = 5;
                    npNoise.pNoise.SetIni_SpatialColumnEnable(true);
                    npNoise.pNoise.SetIni_SpatialColumnNorm(N);
                    npNoise.pNoise.SetIni_StdDevNum(1);
                    npNoise.pNoise.SetIni_Units(npNoise.pNoise.E_Units.bits);
                    var label = npNoise.pNoise.g_Form.Controls.Find("lblSpatialColumnNoise", true)[0];

                    // a steep gradient across the columns is no noise
                    Put(uImage.g_milFinalU16, i => 10000 + 7 * (i % W));
                    npNoise.pNoise.g_Form.CalcDisplayNoise();
                    Assert.Equal(0, double.Parse(label.Text), 2);

                    // columns alternating +-10 counts about the gradient: a line fit over the 2k+1 columns centred on a
                    // column passes through their mean, which is off by 10/(2k+1) with the sign of the k-th neighbour, so
                    // 10 (1 - (-1)^k/(2k+1)) is left (k = 5 inside, fewer at the edges; an end column reads the
                    // neighbour's 3-column fit: 2/3 of 10)
                    Put(uImage.g_milFinalU16, i => 10000 + 7 * (i % W) + (i % 2 == 0 ? 10 : -10));
                    var r = Enumerable.Range(0, W).Select(c =>
                    {
                        // k is the window half-width, limited by the edges. Column 0 gives 6.667,
                        // column 1 gives -13.333, column 2 gives 8, and inner columns give ±10 ×
                        // 12/11, about ±10.909.
                        int k = Math.Min(N, Math.Min(c, W - 1 - c));
                        return (c % 2 == 0 ? 10.0 : -10.0) * (k == 0 ? 2.0 / 3 : 1 - (k % 2 == 0 ? 1.0 : -1.0) / (2 * k + 1));
                    }).ToArray();
                    // Population standard deviation over all W columns.
                    double mean = r.Average(), sd = Math.Sqrt(r.Sum(v => (v - mean) * (v - mean)) / W);
                    npNoise.pNoise.g_Form.CalcDisplayNoise();
                    Assert.Equal(sd, double.Parse(label.Text), 1);

                    // 3 standard deviations in mK: 1000 mK per degree over 100 counts per degree
                    npNoise.pNoise.SetIni_StdDevNum(3);
                    npNoise.pNoise.SetIni_Units(npNoise.pNoise.E_Units.mK);
                    npNoise.pNoise.g_Form.CalcDisplayNoise();
                    // At 100 counts per degree, three standard deviations in mK is 30 × sd.
                    Assert.Equal(3 * sd * 1000 / uCal.g_16BitResolution, double.Parse(label.Text), 0);
                });
            }
            finally
            {
                p.Run(() =>
                {
                    // The window is closed, the four settings are restored, and the final image is
                    // written back.
                    npNoise.pNoise.g_Form.Close();
                    npNoise.pNoise.SetIni_SpatialColumnEnable(enable); npNoise.pNoise.SetIni_SpatialColumnNorm(norm);
                    npNoise.pNoise.SetIni_StdDevNum(num); npNoise.pNoise.SetIni_Units(units);
                    MIL.MbufPut(uImage.g_milFinalU16, final);
                });
            }
            Assert.Empty(p.TakeMessages());
        }

        [Fact]
        public void LineNoiseIsBlankOnceAllRegionsAreDeleted()
        {
            ushort[] final = null;
            bool enable = false;
            p.Run(() =>
            {
                final = Get(uImage.g_milFinalU16);
                enable = npNoise.pNoise.g_SpatialLineEnable;
                // Existing regions are deleted so the one created below is the only line measured.
                if (nuGraphics.uGraphics.g_NumRegions > 0) nuGraphics.uGraphics.DeleteAllRegions(false);
                npNoise.pNoise.Showform(uMain.VUi);
            });
            try
            {
                p.Run(() =>
                {
                    npNoise.pNoise.SetIni_SpatialLineEnable(true);
                    var label = npNoise.pNoise.g_Form.Controls.Find("lblSpatialLineNoise", true)[0];
                    // columns alternating +-10 counts: a line across them is noisy
                    nuGraphics.uGraphics.CreateRegion(2, 100, 100, 140, 100);
                    Put(uImage.g_milFinalU16, i => 10000 + (i % 2 == 0 ? 10 : -10));
                    npNoise.pNoise.g_Form.CalcDisplayNoise();
                    // Values ±10 about 10000 give a spread of about 10 counts. Precision 0 absorbs
                    // the small offset of the mean.
                    Assert.Equal(10, double.Parse(label.Text), 0);

                    // with the line gone there is nothing to measure
                    nuGraphics.uGraphics.DeleteAllRegions(false);
                    npNoise.pNoise.g_Form.CalcDisplayNoise();
                    // With no region left, the label is emptied rather than keeping the old value.
                    Assert.Equal("", label.Text);
                });
            }
            finally
            {
                p.Run(() =>
                {
                    npNoise.pNoise.g_Form.Close();
                    npNoise.pNoise.SetIni_SpatialLineEnable(enable);
                    if (nuGraphics.uGraphics.g_NumRegions > 0) nuGraphics.uGraphics.DeleteAllRegions(false);
                    MIL.MbufPut(uImage.g_milFinalU16, final);
                });
            }
            Assert.Empty(p.TakeMessages());
        }

        [Fact]
        public void L3LookupTableInvertsTheCalibrationCurveInterpolatedAtTheDetectorTemperature()
        {
            // Coefficients 100 at 20 C and 200 at 30 C. The curve and EI mode switch temperatures
            // are both 100.
            string ini = TempIni("[Fixed_L3Calibration]\r\nL0CalTemp0=20\r\nL0CalTemp1=30\r\nL0Norm0Coeff1=100\r\nL0Norm1Coeff1=200\r\n" +
                                 "L0NormCurveSwitchTemp=100\r\nL0EIModeSwitchTemp=100\r\n");
            int cycles = 0;
            double det = 0;
            try
            {
                p.Run(() =>
                {
                    cycles = pCalL3.g_CurrentSceneTransferCycles; det = uCal.g_DetTempAvgC;
                    pCalL3.LoadINIFixed_CalL3(ini);
                    pCalL3.AllocateMilBuffers();
                    // The lookup is built for the normal scene transfer cycle count.
                    pCalL3.g_CurrentSceneTransferCycles = pCalL3.g_SceneTransferCyclesNorm;
                    // One entry for each 16-bit raw count, indexed by the signed raw value plus
                    // 32768.
                    var lut = new ushort[65536];
                    // counts of a scene temperature k (k = T * 100 - 18000) read 1 k at 20 C and 2 k at 30 C;
                    // at 25 C 1.5 k, so the raw count -15000 is the scene k = -10000: 80 C with 0 C at 10000
                    uCal.g_DetTempAvgC = 25;
                    Assert.True(pCalL3.CreateCalLookupTable());
                    MIL.MbufGet(pCalL3.g_milCalLookupTableL3, lut);
                    Assert.Equal(18000, lut[-15000 + 32768]);
                    // At 25 C: -30000 / 1.5 = -20000 = T × 100 - 18000, so T = -20 C, giving 10000
                    // - 2000 = 8000.
                    Assert.Equal(8000, lut[-30000 + 32768]);
                    // raw counts beyond the curve's end (80 C scene at the EI switch) keep the end value
                    Assert.Equal(20000, lut[-5000 + 32768]);
                    uCal.g_DetTempAvgC = 20;
                    pCalL3.CreateCalLookupTable();
                    MIL.MbufGet(pCalL3.g_milCalLookupTableL3, lut);
                    // At 20 C the factor is 1: -15000 = T × 100 - 18000, so T = 30 C and the entry
                    // is 13000.
                    Assert.Equal(13000, lut[-15000 + 32768]);
                });
            }
            finally
            {
                p.Run(() =>
                {
                    // Freed IDs are set to M_NULL, and the calibration is reloaded from the
                    // program's fixed settings.
                    pCalL3.FreeMILBuffers();
                    pCalL3.g_milCalLookupTableL3 = pCalL3.g_milGrabS16 = pCalL3.g_milGrabU16 = MIL.M_NULL;
                    pCalL3.LoadINIFixed_CalL3(Ixromex.nuINI.uINI.g_FixedSettingsFilename);
                    pCalL3.g_CurrentSceneTransferCycles = cycles; uCal.g_DetTempAvgC = det;
                });
                File.Delete(ini);
            }
            Assert.Empty(p.TakeMessages());
        }

        [Fact]
        public void LensCorrectionRampsFromTheCentreAndIsAddedToTheCalibratedImage()
        {
            ushort[] cal = null;
            p.Run(() => cal = Get(uCal.g_milCalU16));
            try
            {
                p.Run(() =>
                {
                    int W = uCal.g_ImageSizeX;
                    npLensCorrect.pLensCorrect.AllocateMilBuffers();
                    // Full 1 K at the 200-pixel circle edge. Radial and corner terms are 0 and the
                    // edge term is negligible.
                    npLensCorrect.pLensCorrect.g_CenterRadiusEnd = 200;
                    npLensCorrect.pLensCorrect.g_CenterCorrection = 1;      // 1 K at the centre circle's edge
                    npLensCorrect.pLensCorrect.g_RadialCorrection = 0;
                    npLensCorrect.pLensCorrect.g_EdgeWidth = 40; npLensCorrect.pLensCorrect.g_EdgeHeight = 40;
                    npLensCorrect.pLensCorrect.g_EdgeCorrection = 0.001;     // too small to show, and no lens roll-off term
                    npLensCorrect.pLensCorrect.g_CornerRadiusStart = 360; npLensCorrect.pLensCorrect.g_CornerCorrection = 0;
                    // The correction is computed once, then added to a flat 10000 image.
                    npLensCorrect.pLensCorrect.CalcCorrection();
                    MIL.MbufClear(uCal.g_milCalU16, 10000);
                    npLensCorrect.pLensCorrect.ApplyCorrection();
                    ushort[] c = Get(uCal.g_milCalU16);
                    // centre 0, 99.5 pixels out half of 1 K (50 counts), outside the circle and in the corner the full 100
                    Assert.Equal(new ushort[] { 10000, 10050, 10100, 10100 }, new[] { c[239 * W + 319], c[239 * W + 419], c[239 * W + 539], c[0] });
                    // After clearing, applying the correction leaves the image untouched.
                    npLensCorrect.pLensCorrect.ClearCorrection();
                    MIL.MbufClear(uCal.g_milCalU16, 10000);
                    npLensCorrect.pLensCorrect.ApplyCorrection();
                    Assert.True(Get(uCal.g_milCalU16).All(v => v == 10000));
                });
            }
            finally
            {
                p.Run(() =>
                {
                    // The correction buffer is freed and its ID set to M_NULL before the
                    // calibrated image is restored.
                    npLensCorrect.pLensCorrect.FreeMILBuffers();
                    npLensCorrect.pLensCorrect.g_milCorrectionS16 = MIL.M_NULL;
                    MIL.MbufPut(uCal.g_milCalU16, cal);
                });
            }
            Assert.Empty(p.TakeMessages());
        }

        [Fact]
        public void PerformanceWindowShowsTheImageProcessingTimeUntilFrozen()
        {
            p.Run(() => npPerformance.pPerformance.Showform(uMain.VUi));
            try
            {
                p.Run(() =>
                {
                    var label = npPerformance.pPerformance.g_Form.Controls.Find("lblProcessImage", true)[0];
                    // Enabling timing makes each ProcessImage call write its duration, to three
                    // decimals, into the label.
                    npPerformance.pPerformance.EnableAll(true);
                    uImage.ProcessImage(uImage.E_CaptureType.noCapture, false, false, false);
                    double ms = double.Parse(label.Text);
                    Assert.True(ms > 0 && ms < 10000);
                    Assert.Equal(npPerformance.pPerformance.g_ProcessImage.ToString("0.000"), label.Text);
                    // When frozen, the next pass must leave the label's text alone.
                    npPerformance.pPerformance.g_FreezeUpdates = true;
                    label.Text = "frozen";
                    uImage.ProcessImage(uImage.E_CaptureType.noCapture, false, false, false);
                    Assert.Equal("frozen", label.Text);
                });
            }
            finally
            {
                p.Run(() =>
                {
                    // Freeze and timing are turned off and the info cleared before the window
                    // closes.
                    npPerformance.pPerformance.g_FreezeUpdates = false;
                    npPerformance.pPerformance.EnableAll(false);
                    npPerformance.pPerformance.ClearInfo();
                    npPerformance.pPerformance.g_Form.Close();
                });
            }
            Assert.Empty(p.TakeMessages());
        }
    }
}
