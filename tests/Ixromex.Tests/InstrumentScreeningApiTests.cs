/*
 * Tests instrument control, relay boards, fever screening, photon emission, junction and test-code
 * settings, and the API, all on the program shared by the "Program" collection. StaticsKept
 * snapshots each non-constant static field of the chosen classes, plus named environment
 * variables, and restores them on Dispose, so a test can set program globals freely inside its
 * using block. Priv reads private members by reflection and polls the program's thread. The
 * instrument tests open a session with Connect, drive the private command senders directly, wait
 * for the reading and call Disconnect in finally. The screening tests put a 20 C frame with a
 * square face into the image and run the manual screening steps on it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Ixromex.npException;
using Ixromex.npInstChannels;
using Ixromex.npInstIv;
using Ixromex.npInstOhmsLaw;
using Ixromex.npInstSafety;
using Ixromex.npInstSettings;
using Ixromex.npInstStartup;
using Ixromex.npInstUi;
using Ixromex.npLicense;
using Ixromex.npJunction;
using Ixromex.npPemGeni;
using Ixromex.npPemSettings;
using Ixromex.npPemUi;
using Ixromex.npRelay;
using Ixromex.npTestCode;
using Ixromex.npTsAdv;
using Ixromex.npTsHist;
using Ixromex.npTsSetup;
using Ixromex.npTsUi;
using Ixromex.npTsViol;
using Ixromex.nuCal;
using Ixromex.nuGraphics;
using Ixromex.nuImage;
using Ixromex.nuTs;
using Ixromex.nuUtility;
using Matrox.MatroxImagingLibrary;
using System.Drawing;
using Xunit;

namespace Ixromex.Tests
{
    /// <summary>
    /// Keeps the static fields of the given classes and the named environment variables, and puts
    /// them back on Dispose (array contents are copied back into the same arrays).
    /// </summary>
    sealed class StaticsKept : IDisposable
    {
        /// <summary>
        /// For each field: the field itself, its value when kept and, for arrays, a clone of their
        /// elements (null for anything else).
        /// </summary>
        readonly List<Tuple<FieldInfo, object, object>> fields = new List<Tuple<FieldInfo, object, object>>();
        /// <summary>
        /// The values when kept, null for a variable that was not set.
        /// </summary>
        readonly Dictionary<string, string> env = new Dictionary<string, string>();

        public StaticsKept(Type[] types, params string[] envNames)
        {
            foreach (Type t in types)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    // Constants have no storage to write back.
                    if (f.IsLiteral) continue;
                    object v = f.GetValue(null);
                    // Clone makes a shallow copy of the elements, taken now before the test
                    // changes them.
                    fields.Add(Tuple.Create(f, v, v is Array a ? a.Clone() : null));
                }
            foreach (string n in envNames) env[n] = Environment.GetEnvironmentVariable(n);
        }

        public void Dispose()
        {
            foreach (var k in fields)
            {
                // If the field still holds the same array, the saved elements are copied back into
                // it, so any code holding that array sees the old values again. Otherwise the old
                // value is assigned, except to readonly fields, which are left as they are.
                if (k.Item3 != null && ReferenceEquals(k.Item1.GetValue(null), k.Item2)) Array.Copy((Array)k.Item3, (Array)k.Item2, ((Array)k.Item2).Length);
                else if (!k.Item1.IsInitOnly) k.Item1.SetValue(null, k.Item2);
            }
            // Setting a variable to null removes it, so a variable that was unset is unset again.
            foreach (var e in env) Environment.SetEnvironmentVariable(e.Key, e.Value);
        }
    }

    static class Priv
    {
        /// <summary>
        /// Reads a private instance field of the object's runtime type and casts it. A wrong name
        /// makes GetField return null, so the call throws.
        /// </summary>
        public static C Field<C>(object o, string name) =>
            (C)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        /// <summary>
        /// Calls a private static method and returns its result boxed. An exception thrown inside
        /// it arrives wrapped in TargetInvocationException.
        /// </summary>
        public static object Call(Type t, string name, params object[] args) =>
            t.GetMethod(name, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, args);

        // The boxes shown, each once (the fixture's answering thread can catch a closing box twice).
        public static List<string> Messages(ProgramFixture p) => p.TakeMessages().Distinct().ToList();

        /// <summary>
        /// Checks done on the program's thread and pumps messages for 20 ms between checks, for at
        /// most ms / 20 rounds (250 for the default 5000 ms). A final assertion fails with "timed
        /// out" if the condition never came true.
        /// </summary>
        public static void WaitFor(ProgramFixture p, Func<bool> done, int ms = 5000)
        {
            for (int i = 0; i < ms / 20 && !p.Run(done); i++) p.Pump(20);
            Assert.True(p.Run(done), "timed out");
        }
    }

    [Collection("Program")]
    public class InstrumentTests
    {
        /// <summary>
        /// The shared program fixture. All pInstUi state is static and is touched through p.Run.
        /// </summary>
        readonly ProgramFixture p;
        public InstrumentTests(ProgramFixture p) { this.p = p; }

        /// <summary>
        /// Each instrument test keeps these five classes and VISA_RESOURCES, because Connect and
        /// the tests change both.
        /// </summary>
        static StaticsKept Keep() => new StaticsKept(new[] { typeof(pInstUi), typeof(pInstSettings), typeof(pInstSafety), typeof(pInstStartup), typeof(pInstOhmsLaw) }, "VISA_RESOURCES");

        // What the program sends once the instrument licence check has passed (SendInstCommand holds the check).
        static pInstUi.E_CmdReturn Send(pInstUi.E_Command c) =>
            (pInstUi.E_CmdReturn)Priv.Call(typeof(pInstUi), "sendCommandString", c, false, 0.0);

        // Opens the instrument window on the given resources and a session with the first one, as
        // Detect Instruments and Open Connection do once the licence check has made the VISA object.
        void Connect(string resources, pInstUi.E_Model model, pInstUi.E_Protocol protocol)
        {
            // Set before the VISA object is made, so that detection works from this resource list.
            Environment.SetEnvironmentVariable("VISA_RESOURCES", resources);
            p.Run(() =>
            {
                // Resource 0 is the first entry in the detected list, and the session is opened
                // last.
                pInstUi.InstantiateNiVisa();
                pInstUi.Showform(uMain.VUi);
                pInstUi.SetIni_Model(model);
                pInstUi.SetIni_Protocol(protocol);
                pInstUi.SetIni_Resource(0);
                pInstUi.OpenSessionWithInst();
            });
            // Exactly this one message, so any error while connecting fails here.
            Assert.Equal(new[] { "A connection to the instrument was opened successfully." }, Priv.Messages(p));
        }

        void Disconnect()
        {
            p.Run(() =>
            {
                // Closes the session, closes the window if it is loaded and clears the VISA object
                // that Connect made.
                pInstUi.g_NiVisaInst.CloseSession();
                if (pInstUi.g_FLoaded) pInstUi.g_Form.Close();
                pInstUi.g_NiVisaInst = null;
            });
        }

        // Setup, the read script where the series uses one, the level, the output and one reading.
        string[] SetupSourceAndRead(pInstUi.E_Command level, bool outputOn)
        {
            // Commands in the order they are sent: setup first, then the level, then output on,
            // each checked for success.
            var sent = new List<pInstUi.E_Command> { pInstUi.E_Command.setup };
            // Over TSP the read script is loaded before sourcing: load, its commands, then end.
            // The 2400 graph series deletes the script first.
            if (p.Run(() => pInstUi.g_Protocol == pInstUi.E_Protocol.tsp))
            {
                if (p.Run(() => pInstUi.g_Series == pInstUi.E_Series.smu_2400_graph)) sent.Add(pInstUi.E_Command.scrReadDel);
                sent.AddRange(new[] { pInstUi.E_Command.scrReadLoad, pInstUi.E_Command.scrReadCmds, pInstUi.E_Command.scrEnd });
            }
            sent.Add(level);
            if (outputOn) sent.Add(pInstUi.E_Command.outputOn);
            // Clearing the current text lets WaitFor see when the new reading arrives.
            p.Run(() => { foreach (var c in sent) Assert.Equal(pInstUi.E_CmdReturn.success, Send(c)); pInstUi.Set_CurrentText(""); });
            Assert.Equal(pInstUi.E_CmdReturn.success, p.Run(() => Send(pInstUi.E_Command.readMeas)));
            // The reading is waited for instead of read at once, because the text changes only
            // after the read command has returned.
            Priv.WaitFor(p, () => pInstUi.g_CurrentText != "");
            // Returned in this order: current, voltage, power and resistance, as the window shows
            // them.
            return p.Run(() => new[] { pInstUi.g_CurrentText, pInstUi.g_VoltageText, pInstUi.g_PowerText, pInstUi.g_ResistanceText });
        }

        [Fact]
        public void InstrumentWindowFindsTheSourceMeterAndShowsWhatItMeasures()
        {
            using (Keep())
            {
                // Three resources: two USB entries that differ in their second field and one GPIB
                // entry.
                Connect("USB0::0x05E6::0x2450::04096331::INSTR;USB0::0x1AB1::0x2450::7::INSTR;GPIB0::24::INSTR", pInstUi.E_Model._2450, pInstUi.E_Protocol.tsp);
                try
                {
                    // only the known maker's USB models and every GPIB instrument are offered
                    Assert.Equal(new[] { "USB0::0x05E6::0x2450::04096331::INSTR", "GPIB0::24::INSTR" }, p.Run(() => pInstUi.g_ResList.ToArray()));
                    // 5 V with a 100 mA current limit; the 5 mA reading stays below that limit.
                    p.Run(() => { pInstUi.SetIni_VoltageHigh(5); pInstUi.SetIni_CurrentLimit(100); });
                    // 5 V across the 1 kOhm load of the instrument stand-in: 5 mA, 25 mW (shown in uW), 1 kOhm
                    Assert.Equal(new[] { "5.00000", "5.00000", "25,000.000", "1,000.000" }, SetupSourceAndRead(pInstUi.E_Command.voltageHi, true));
                    // The window's current label shows the same reading as the stored text.
                    Assert.Equal("5.00000", p.Run(() => Priv.Field<Label>(pInstUi.g_Form, "lblReadCurrent").Text));

                    // Take Reading sends the timed read's command once (the licence flag is set here, behind the check)
                    p.Run(() => { pInstUi.Set_CurrentText(""); pLicense.g_Instrument = true; });
                    // The licence flag is cleared in finally, because the licence test expects it
                    // to be off.
                    try { p.Run(() => Ui.Click(pInstUi.g_Form, "btnTakeReading_Click")); }
                    finally { p.Run(() => pLicense.g_Instrument = false); }
                    Priv.WaitFor(p, () => pInstUi.g_CurrentText != "");
                    Assert.Equal("5.00000", p.Run(() => Priv.Field<Label>(pInstUi.g_Form, "lblReadCurrent").Text));
                }
                finally { Disconnect(); }
                Assert.Empty(p.TakeMessages());
            }
        }

        /// <summary>
        /// Each row holds the resource, then model, protocol and sourcing as ints, whether the
        /// output is on, and the expected current in mA, voltage in V, power in uW and resistance.
        /// For example, row two sources 3 mA and reads 3 V, which is 9 mW = 9,000 uW. With the
        /// output off, every value reads zero and the resistance reads "Zero Current".
        /// </summary>
        [Theory]
        [InlineData("USB0::0x05E6::0x2400::1::INSTR", (int)pInstUi.E_Model._2400, (int)pInstUi.E_Protocol.scpi, (int)pInstUi.E_Sourcing.voltage, true, "2.00000", "2.00000", "4,000.000", "1,000.000")]
        [InlineData("USB0::0x05E6::0x2450::2::INSTR", (int)pInstUi.E_Model._2450, (int)pInstUi.E_Protocol.scpi, (int)pInstUi.E_Sourcing.current, true, "3.00000", "3.00000", "9,000.000", "1,000.000")]
        [InlineData("USB0::0x05E6::0x2601::3::INSTR", (int)pInstUi.E_Model._2601, (int)pInstUi.E_Protocol.tsp, (int)pInstUi.E_Sourcing.voltage, true, "4.00000", "4.00000", "16,000.000", "1,000.000")]
        [InlineData("USB0::0x05E6::0x2450::4::INSTR", (int)pInstUi.E_Model._2450, (int)pInstUi.E_Protocol.tsp, (int)pInstUi.E_Sourcing.voltage, false, "0.00000", "0.00000", "0.000", "Zero Current")]
        public void EachSeriesReplyIsReadInItsOwnOrder(string resource, int modelNo, int protocolNo, int sourcingNo, bool outputOn,
                                                       string current, string voltage, string power, string resistance)
        {
            // The ints are cast back to the enums.
            var model = (pInstUi.E_Model)modelNo;
            var protocol = (pInstUi.E_Protocol)protocolNo;
            var sourcing = (pInstUi.E_Sourcing)sourcingNo;
            using (Keep())
            {
                Connect(resource, model, protocol);
                try
                {
                    // The level per row is 2 for the 2400, 4 for the 2601, 3 when the 2450 sources
                    // current and 5 otherwise. For example, 4 V gives 4 mA and 16 mW = 16,000 uW.
                    double level = model == pInstUi.E_Model._2400 ? 2 : model == pInstUi.E_Model._2601 ? 4 : sourcing == pInstUi.E_Sourcing.current ? 3 : 5;
                    p.Run(() =>
                    {
                        pInstUi.SetIni_Sourcing(sourcing);
                        pInstUi.SetIni_CurrentLimit(100);
                        pInstUi.SetIni_VoltageLimit(10);
                        pInstUi.SetIni_VoltageHigh(level);
                        // Both the voltage and the current settings take the level, so either
                        // sourcing mode uses it.
                        pInstUi.SetIni_Current(level);
                    });
                    var command = sourcing == pInstUi.E_Sourcing.current ? pInstUi.E_Command.current : pInstUi.E_Command.voltageHi;
                    Assert.Equal(new[] { current, voltage, power, resistance }, SetupSourceAndRead(command, outputOn));
                }
                finally { Disconnect(); }
                Assert.Empty(p.TakeMessages());
            }
        }

        [Fact]
        public void ThreeChannelSupplyShowsTheReadingOfEachEnabledChannel()
        {
            // The channel class is kept as well, because its per-channel arrays are changed below.
            using (Keep())
            using (new StaticsKept(new[] { typeof(pInstChannels) }))
            {
                Connect("USB0::0x05E6::0x2230::6::INSTR", pInstUi.E_Model._2230, pInstUi.E_Protocol.scpi);
                try
                {
                    // Sends one channel command to the enabled channels only.
                    Func<pInstChannels.E_ChanCommand, pInstUi.E_CmdReturn> send = c =>
                        (pInstUi.E_CmdReturn)Priv.Call(typeof(pInstUi), "sendCommandString_2230", c, pInstChannels.E_Channels.enabled);
                    p.Run(() =>
                    {
                        pInstChannels.Showform(uMain.VUi);
                        // Channels 1 and 3 are on and channel 2 is off. Channel 1 runs at 2 V with
                        // a 100 mA limit, channel 3 at 30 V with a 10 mA limit.
                        pInstChannels.SetIni_ChanEnable(0, true);
                        pInstChannels.SetIni_ChanEnable(1, false);
                        pInstChannels.SetIni_ChanEnable(2, true);
                        pInstChannels.SetIni_ChanVolt(0, 2);
                        pInstChannels.SetIni_ChanVolt(2, 30);
                        pInstChannels.SetIni_ChanCurLim(0, 100);
                        pInstChannels.SetIni_ChanCurLim(2, 10);
                        // Marks each channel as under output test and clears its text, so the wait
                        // can see the new reading. The flags are cleared again before the window
                        // is closed.
                        for (int ch = 0; ch < 3; ch++) { pInstChannels.g_OutputTestInProgress[ch] = true; pInstChannels.Set_CurrentText(ch, ""); }
                        foreach (var c in new[] { pInstChannels.E_ChanCommand.setup, pInstChannels.E_ChanCommand.voltageLevel, pInstChannels.E_ChanCommand.outputOn })
                            Assert.Equal(pInstUi.E_CmdReturn.success, send(c));
                        Assert.Equal(pInstUi.E_CmdReturn.success, send(pInstChannels.E_ChanCommand.readMeas));
                    });
                    // Waits on the first channel only.
                    Priv.WaitFor(p, () => pInstChannels.g_CurrentText[0] != "");
                    p.Run(() =>
                    {
                        // channel 1: 2 V on 1 kOhm; channel 3: 30 V held at its 10 mA limit; channel 2 is off
                        Assert.Equal(new[] { "2.000", "", "10.000" }, pInstChannels.g_CurrentText);
                        // The disabled channel's voltage text stays null; only its current text
                        // was set to "".
                        Assert.Equal(new[] { "2.000000", null, "10.000000" }, pInstChannels.g_VoltageText);
                        // Channel 3 is held at 10 mA and reads 10 V: 10 V × 10 mA = 100 mW, shown
                        // as 100,000 uW.
                        Assert.Equal("100,000.000", pInstChannels.g_PowerText[2]);
                        // lblReadCurrent2 shows the third channel, index 2.
                        Assert.Equal("10.000", pInstChannels.g_Form.lblReadCurrent2.Text);
                        for (int ch = 0; ch < 3; ch++) pInstChannels.g_OutputTestInProgress[ch] = false;
                        pInstChannels.g_Form.Close();
                    });
                }
                finally { Disconnect(); }
                Assert.Empty(p.TakeMessages());
            }
        }

        [Fact]
        public void IvCurveStoresEachReturnedReadingAndStopsWhenTheNextStepIsRefused()
        {
            // A unique file name for the exported curve.
            string file = Path.Combine(Path.GetTempPath(), "G_iv_" + Guid.NewGuid().ToString("N") + ".txt");
            using (Keep())
            using (new StaticsKept(new[] { typeof(pInstIv) }))
            {
                Connect("USB0::0x05E6::0x2450::7::INSTR", pInstUi.E_Model._2450, pInstUi.E_Protocol.tsp);
                try
                {
                    p.Run(() =>
                    {
                        // Cleared so the curve holds only this run's points.
                        pInstIv.List_XPts.Clear();
                        pInstIv.List_YPts.Clear();
                        pInstUi.SetIni_CurrentLimit(100);
                        pInstUi.SetIni_VoltageLow(0);
                        pInstUi.SetIni_VoltageHigh(4);
                        pInstIv.Showform(uMain.VUi);
                        // 0 to 4 V in 2 steps gives a step of 2 V, shown as 2000 mV.
                        pInstIv.SetIni_VoltSteps(2);
                        Assert.Equal("2000.000 mV", Priv.Field<Label>(pInstIv.g_Form, "lblStepSizeLabel").Text);
                        // While setup is required, Start shows the message that is asserted at the
                        // end.
                        pInstUi.Set_SetupRequired(true);
                        Priv.Field<Button>(pInstIv.g_Form, "btnStart").PerformClick();
                        pInstUi.Set_SetupRequired(false);
                        // the run starts and its first command is held by the licence check
                        Priv.Field<Button>(pInstIv.g_Form, "btnStart").PerformClick();
                        // After the second Start there is no point yet and no plotting, so the run
                        // is carried on by hand below.
                        Assert.False(pInstIv.g_Plotting);
                        Assert.Empty(pInstIv.List_XPts);
                        // behind the licence check: the second step of a running curve, after its 0 V point
                        pInstIv.List_XPts.Add(0);
                        pInstIv.List_YPts.Add(0);
                        // Setup, the read-script commands and output on are sent directly; their
                        // results are not checked.
                        foreach (var c in new[] { pInstUi.E_Command.setup, pInstUi.E_Command.scrReadDel, pInstUi.E_Command.scrReadLoad, pInstUi.E_Command.scrReadCmds, pInstUi.E_Command.scrEnd, pInstUi.E_Command.outputOn })
                            Send(c);
                        // With plotting on, the reading is stored as a point of the curve.
                        pInstIv.g_Plotting = true;
                        // The 2 V step is sent, then the reading of it.
                        Assert.Equal(pInstUi.E_CmdReturn.success, (pInstUi.E_CmdReturn)Priv.Call(typeof(pInstUi), "sendCommandString", pInstUi.E_Command.ivVoltage, true, 2.0));
                        Assert.Equal(pInstUi.E_CmdReturn.success, (pInstUi.E_CmdReturn)Priv.Call(typeof(pInstUi), "sendCommandString", pInstUi.E_Command.readMeas, true, 0.0));
                    });
                    // Waits until the 2 V point is stored and plotting has ended.
                    Priv.WaitFor(p, () => pInstIv.List_XPts.Count > 1 && !pInstIv.g_Plotting);
                    p.Run(() =>
                    {
                        // X holds volts and Y holds mA: 2 V across 1 kOhm is 2 mA.
                        Assert.Equal(new[] { 0.0, 2.0 }, pInstIv.List_XPts);
                        Assert.Equal(new[] { 0.0, 2.0 }, pInstIv.List_YPts);     // mA through the 1 kOhm load
                        // the readouts show the latest reading of the run
                        Assert.Equal("2.000000", Priv.Field<Label>(pInstIv.g_Form, "lblVolts").Text);
                        Assert.Equal("2.000000", Priv.Field<Label>(pInstIv.g_Form, "lblCurrent").Text);
                        Assert.True(Priv.Field<Button>(pInstIv.g_Form, "btnStart").Enabled);
                        // exportIvData is private, so it is called by reflection with the file
                        // name.
                        pInstIv.g_Form.GetType().GetMethod("exportIvData", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(pInstIv.g_Form, new object[] { file });
                        pInstIv.g_Form.Close();
                    });
                    // One line per point, with voltage and current separated by a tab.
                    Assert.Equal(new[] { "0\t0", "2\t2" }, File.ReadAllLines(file));
                }
                finally { Disconnect(); File.Delete(file); }
                // The only message is the one from the first Start.
                Assert.Equal(new[] { "One or more instrument settings has been changed and the Setup Instrument button must first be clicked." }, Priv.Messages(p));
            }
        }

        [Fact]
        public void CommandsNeedTheLicenceAnInstrumentAndAnOpenSession()
        {
            // The exception class is kept as well, because its count is reset below.
            using (Keep())
            using (new StaticsKept(new[] { typeof(pException) }))
            {
                // An empty resource list, so detection finds no instrument.
                Environment.SetEnvironmentVariable("VISA_RESOURCES", "");
                p.Run(() =>
                {
                    pException.g_ExceptionCount = 0;
                    pInstUi.InstantiateNiVisa();
                    // the licence check stays in force: no command goes out without the instrument licence
                    Assert.False(pLicense.g_Instrument);
                    // Without the licence flag the public sender returns disabled.
                    Assert.Equal(pInstUi.E_CmdReturn.disabled, pInstUi.SendInstCommand(pInstUi.E_Command.outputOn));
                    pInstUi.DetectInstruments();
                    // Opening with nothing detected leaves the session closed and marks an open as
                    // still required.
                    pInstUi.OpenSessionWithInst();
                    Assert.False(pInstUi.g_SessionOpen);
                    Assert.True(pInstUi.g_OpenRequired);
                    pInstUi.g_ResList.Add("GPIB0::9::INSTR");
                    pInstUi.g_Resource = 1;
                    pInstUi.OpenSessionWithInst();
                    // a listed instrument that is no longer connected
                    pInstUi.g_Resource = 0;
                    pInstUi.OpenSessionWithInst();
                    Assert.False(pInstUi.g_SessionOpen);
                    pInstUi.g_NiVisaInst = null;
                });
                // Distinct keeps one copy of each box. The four boxes are checked in the order
                // they appeared.
                var m = Priv.Messages(p);
                Assert.Equal("There are no supported instruments connected to the computer.", m[0]);
                Assert.Equal("Please select an instrument.", m[1]);
                Assert.Contains("VISA resource not found: GPIB0::9::INSTR", m[2]);
                Assert.Equal("A connection to the instrument could not be opened due to an unknown issue.", m[3]);
                Assert.Equal(4, m.Count);
            }
        }

        [Fact]
        public void SetupRefusesWhatTheSelectedModelCannotDoAndWhatTheSafetyLimitsForbid()
        {
            using (Keep())
            {
                // The 2601 with SCPI, which the first setup must refuse.
                Connect("USB0::0x05E6::0x2601::5::INSTR", pInstUi.E_Model._2601, pInstUi.E_Protocol.scpi);
                try
                {
                    p.Run(() =>
                    {
                        // These settings are fixed so that the checks below depend only on the
                        // model, the terminals and the safety limits.
                        pInstSettings.g_KeyPressSound = pInstSettings.g_EventErrorSound = false;
                        pInstSettings.g_BreakdownProtection = pInstSettings.E_BreakProt.off;
                        pInstSettings.g_Terminals = pInstSettings.E_Terminals.rear;
                        pInstSettings.g_HighCapacitance = false;
                        pInstSettings.g_DisplayDigits = 5;
                        pInstSettings.g_InterlockCheck = false;
                        pInstUi.g_OpenRequired = false;
                        // Each SetupInstrument call below adds one message, in the order asserted
                        // at the end.
                        pInstUi.g_Form.SetupInstrument();                   // the 2600 speaks TSP only
                        pInstUi.SetIni_Protocol(pInstUi.E_Protocol.tsp);
                        pInstSettings.g_Terminals = pInstSettings.E_Terminals.front;
                        pInstUi.g_Form.SetupInstrument();                   // and has rear terminals only
                        pInstSettings.g_Terminals = pInstSettings.E_Terminals.rear;
                        // Safety limits: 100 V at most, and above 30 V the current limit may not
                        // exceed 5 mA.
                        pInstSafety.g_SafetyEnable = true;
                        pInstSafety.g_SourceVoltMaxVolt = 100;
                        pInstSafety.g_SourceVoltMaxCurLim_mA = 5;
                        pInstUi.SetIni_VoltageHigh(40);
                        // 40 V with a 10 mA limit breaks the 5 mA cap that applies above 30 V.
                        pInstUi.SetIni_CurrentLimit(10);
                        pInstUi.g_Form.SetupInstrument();                   // above 30 V the current limit is capped
                        pInstUi.SetIni_VoltageHigh(150);
                        pInstUi.g_Form.SetupInstrument();                   // above the safety maximum
                        pInstUi.SetIni_VoltageHigh(20);
                        pInstUi.g_Form.SetupInstrument();                   // allowed, then held by the licence check
                    });
                }
                finally { Disconnect(); }
                var m = Priv.Messages(p);
                Assert.Equal(new[]
                {
                    "The selected instrument does not support SCPI protocol and Command Protocol must be set to TSP.",
                    "The selected instrument does not support front terminals and Terminals must be set to Rear.",
                    "The high or low sourcing voltage exceeds the safety limit of +/- 30 V and therefore the current limit cannot exceed 5 mA.",
                    "The high or low sourcing voltage exceeds the maximum of +/- 100 V.",
                    "The instrument could not be setup.",
                }, m);
            }
        }

        [Fact]
        public void StartupValuesReplaceTheSavedOnesAndBadEntriesFallBackToDefaults()
        {
            string file = Path.Combine(Path.GetTempPath(), "G_inst_" + Guid.NewGuid().ToString("N") + ".ini");
            using (Keep())
            {
                try
                {
                    p.Run(() =>
                    {
                        // These values are saved to the file and then overwritten, so the load can
                        // be seen to bring them back.
                        pInstUi.g_Model = pInstUi.E_Model._2601;
                        pInstUi.g_VoltageHigh = 7.5;
                        pInstUi.g_VoltageLow = -2;
                        pInstUi.g_CurrentLimit_mA = 12;
                        pInstUi.g_TimedReadRate = 5;
                        pInstUi.SaveINI(file);
                        // Start-up values: only the high voltage is enabled, at 1.25 V. The
                        // disabled low voltage and current limit come from the file.
                        pInstStartup.g_VoltageHighEnable = true;
                        pInstStartup.g_VoltageHigh = 1.25;
                        pInstStartup.g_VoltageLowEnable = false;
                        pInstStartup.g_CurrentLimitEnable = false;
                        pInstUi.g_Model = pInstUi.E_Model._2230;
                        // Zeroed so the loaded values can be seen.
                        pInstUi.g_VoltageHigh = pInstUi.g_VoltageLow = pInstUi.g_CurrentLimit_mA = 0;
                        pInstUi.LoadINI(file, false);
                        Assert.Equal(pInstUi.E_Model._2601, pInstUi.g_Model);
                        Assert.Equal(1.25, pInstUi.g_VoltageHigh);          // the start-up value wins
                        Assert.Equal(-2, pInstUi.g_VoltageLow);
                        Assert.Equal(12, pInstUi.g_CurrentLimit_mA);
                        Assert.Equal(5, pInstUi.g_TimedReadRate);
                    });
                    // Entries the load cannot keep: an unknown model number, a negative current
                    // limit and a read rate of 50.
                    File.WriteAllText(file, "[Inst]\r\nModel=99\r\nCurrLimit=-1\r\nTimedReadRate=50\r\n");
                    p.Run(() =>
                    {
                        // The start-up high voltage is turned off, so only the file entries count.
                        pInstStartup.g_VoltageHighEnable = false;
                        pInstUi.LoadINI(file, false);
                        // The bad entries are replaced: model 2450, a current limit of 0.001 mA
                        // and a read rate of 2.
                        Assert.Equal(pInstUi.E_Model._2450, pInstUi.g_Model);
                        Assert.Equal(0.001, pInstUi.g_CurrentLimit_mA);
                        Assert.Equal(2, pInstUi.g_TimedReadRate);
                    });
                }
                finally { File.Delete(file); }
            }
        }

        [Fact]
        public void OhmsLawCalculatorDerivesTheOtherTwoValuesAndRefusesAThird()
        {
            using (Keep())
            {
                p.Run(() =>
                {
                    // All four values are zeroed, so only the values entered below are non-zero.
                    pInstOhmsLaw.g_Voltage = pInstOhmsLaw.g_Current = pInstOhmsLaw.g_Power = pInstOhmsLaw.g_Resistance = 0;
                    pInstOhmsLaw.Showform(uMain.VUi);
                });
                try
                {
                    Func<string, string> label = n => p.Run(() => Priv.Field<Label>(pInstOhmsLaw.g_Form, n).Text);
                    // Entering two values makes the window derive the other two.
                    p.Run(() => { pInstOhmsLaw.SetIni_Voltage(5, true); pInstOhmsLaw.SetIni_Current(2, true); });
                    // 5 V and 2 mA: 10 mW (shown in uW) and 2.5 kOhm
                    Assert.Equal("10,000.000", label("lblPower"));
                    Assert.Equal("2,500.000", label("lblResistance"));
                    // Setting the current back to 0 leaves 5 V and 250 Ohms: 5 / 250 = 20 mA, and
                    // 5 V × 20 mA = 100 mW, shown as 100,000 uW.
                    p.Run(() => { pInstOhmsLaw.SetIni_Current(0, true); pInstOhmsLaw.SetIni_Resistance(250, true); });
                    Assert.Equal("20.00000", label("lblCurrent"));
                    Assert.Equal("100,000.000", label("lblPower"));
                    // A third non-zero value is refused with one message, and the derived current
                    // is cleared.
                    p.Run(() => pInstOhmsLaw.SetIni_Power(3, true));
                    Assert.Equal(new[] { "Overconstrained: Only two parameters can be non-zero." }, Priv.Messages(p));
                    Assert.Equal("", label("lblCurrent"));
                }
                finally { p.Run(() => pInstOhmsLaw.g_Form.Close()); }
            }
        }

        [Fact]
        public void RelayCardIsFoundConfiguredAndSwitchedAndAReleasedCardReportsTheFailure()
        {
            // The relay class and the card-count variable are kept.
            using (new StaticsKept(new[] { typeof(pRelay) }, "PCIAC5_CARDS"))
            {
                // One card listed for detection.
                Environment.SetEnvironmentVariable("PCIAC5_CARDS", "1");
                p.Run(() =>
                {
                    pRelay.g_RelayType_Seq = pRelay.E_DeviceType.pcieAC5;
                    pRelay.InitializeSelectedDevice(pRelay.E_TestType.seq);
                    // Detection succeeds and shows the first message.
                    Assert.True(pRelay.IsDeviceInitialized(pRelay.E_TestType.seq));
                    // switching stays behind the relay licence
                    Assert.False(pRelay.WriteAllRelays(pRelay.E_TestType.seq, true, false));
                    // A card object written to directly succeeds, unlike the licensed path above.
                    var card = new clsPCIeAC5();
                    Assert.True(card.WriteRelay(3, true));
                    Assert.True(card.WriteAllRelays(pRelay.E_TestType.seq, false, false));
                    // After the release, a write fails and reports that the card was released, and
                    // a second release fails as well.
                    card.ReleaseBoard();
                    card.WriteRelay(3, true);
                    card.ReleaseBoard();
                });
                var m = Priv.Messages(p);
                // Three boxes, in order: detected, the failed write, the failed release.
                Assert.Equal(3, m.Count);
                Assert.Equal("The Opto22 PCIe-AC5 Board was detected.", m[0]);
                Assert.Equal("The Opto22 PCIe-AC5 board relay could not be set.The PCIe-AC5 card was released.", m[1]);
                Assert.StartsWith("The PCIe-AC5 Board could not be released.", m[2]);
            }
        }

        [Fact]
        public void MeasurementComputingBoardsAreFoundByKindOnceAndDriveTheirRelays()
        {
            using (new StaticsKept(new[] { typeof(pRelay) }, "MCCDAQ_BOARDS"))
            {
                // Four boards: one kind appears twice and one kind is not a relay device. The
                // detection message lists each relay kind once.
                Environment.SetEnvironmentVariable("MCCDAQ_BOARDS", "USB-1208FS;USB Switch and Sense 8/8;PCIe-DIO24;USB Switch and Sense 8/8");
                p.Run(() =>
                {
                    var daq = new clsMccDaq();
                    daq.InitDevices_UL();
                    // The switch board and the digital I/O board are found; the third relay kind
                    // is not.
                    Assert.True(pRelay.g_InitializedSs88 && pRelay.g_InitializedDio24);
                    Assert.False(pRelay.g_InitializedSsr08);
                    Assert.True(daq.WriteRelay_ss88(7, true));
                    Assert.False(daq.WriteRelay_ss88(8, true));        // the switch board has relays 0 to 7
                    // the DIO24 port C was set to output by the detection, relays are active low
                    Assert.True(daq.WriteRelay_dio24(7, true));
                    // Relay 1 of the sequence is enabled, so the all-relays write has a relay to
                    // switch.
                    pRelay.g_EnableRelay_Seq[1] = true;
                    Assert.True(daq.WriteAllRelays_dio24(pRelay.E_TestType.seq, true, true));
                    // With an empty list, a second detection clears every flag and shows the
                    // second message.
                    Environment.SetEnvironmentVariable("MCCDAQ_BOARDS", "");
                    daq.InitDevices_UL();
                    Assert.False(pRelay.g_InitializedSs88 || pRelay.g_InitializedDio24 || pRelay.g_InitializedSsr08);
                });
                var mm = Priv.Messages(p);
                Assert.Equal(new[]
                {
                    "The following Measurement Computing relay devices were detected:\r\n\n* USB Switch and Sense 8/8\r\n\n* PCIe DIO24",
                    "No Measurement Computing relay devices were detected.",
                }, mm);
            }
        }
    }

    [Collection("Program")]
    public class ScreeningTests
    {
        readonly ProgramFixture p;
        public ScreeningTests(ProgramFixture p) { this.p = p; }

        const int Bkg = 12000;              // 20 C with the offline core's scale (raw = 10000 + 100 x C)
        /// <summary>
        /// 40 by 40 pixels from (300, 200): 1600 face pixels.
        /// </summary>
        static readonly Rectangle Face = new Rectangle(300, 200, 40, 40);

        /// <summary>
        /// The screening classes that each test keeps.
        /// </summary>
        static StaticsKept Keep() => new StaticsKept(new[] { typeof(uTs), typeof(pTsUi), typeof(pTsSetup), typeof(pTsAdv), typeof(pTsViol), typeof(pTsHist) });

        /// <summary>
        /// Puts a 20 C frame with a face of the given raw value into the program's image, processes
        /// it as the program does, then runs the manual screening steps that the image processing
        /// runs behind the Thermoscreen licence check.
        /// </summary>
        void Screen(ushort face, int dx = 0)
        {
            p.Run(() =>
            {
                int w = uCal.g_ImageSizeX;
                var img = Enumerable.Repeat((ushort)Bkg, w * uCal.g_ImageSizeY).ToArray();
                // dx shifts the face to the right. The image is a flat row-major array, so the
                // index is y·w + x.
                for (int y = Face.Top; y < Face.Bottom; y++) for (int x = Face.Left; x < Face.Right; x++) img[y * w + x + dx] = face;
                MIL.MbufPut(uImage.g_milAbsU16, img);
                uImage.ProcessImage(uImage.E_CaptureType.noCapture, false, false, false);
                // Kept in this order: the image maximum, the face blobs, the core estimate, then
                // the pass or fail display.
                uTs.FindMaxInImage();
                uTs.ManDetectFaceBlobs();
                uTs.DisplayBodyCoreEstimate();
                uTs.ManDisplayPassFail();
            });
        }

        /// <summary>
        /// The status is a tool strip item; the other names are labels.
        /// </summary>
        string Text(string name) => p.Run(() => name == "lblStatus" ? Priv.Field<ToolStripItem>(pTsUi.g_Form, name).Text : Priv.Field<Label>(pTsUi.g_Form, name).Text);
        Color Fore(string name) => p.Run(() => Priv.Field<Label>(pTsUi.g_Form, name).ForeColor);
        /// <summary>
        /// The fail indicator counts as lit when its back colour is RGB (240, 0, 0).
        /// </summary>
        bool FailLit() => p.Run(() => Priv.Field<Label>(pTsUi.g_Form, "lblFail").BackColor) == Color.FromArgb(240, 0, 0);

        void InManualScreening(Action test)
        {
            // The shown image is kept so it can be put back in finally.
            ushort[] image = null;
            using (Keep())
            {
                p.Run(() =>
                {
                    image = new ushort[uCal.g_ImageSizeX * uCal.g_ImageSizeY];
                    MIL.MbufGet(uImage.g_milAbsU16, image);
                    // The settings every test in this class starts from: manual screening, a skin
                    // offset of 3 C and a fever threshold of 38 C.
                    pTsSetup.g_Autoscreen = false;
                    pTsSetup.g_AutoPersonDetect = false;
                    pTsSetup.g_PersonDetectTemp = 28;
                    pTsAdv.g_PixelsToViol = 2;
                    pTsAdv.g_FaceAreaMin = 10;
                    pTsUi.g_SkinOffset = 3;
                    pTsUi.g_FeverThreshold = 38;
                    // The running values are zeroed so earlier screenings do not carry over.
                    uTs.g_MaxAverage = 0;
                    uTs.g_PeakMeasurement = 0;
                    pTsUi.Showform(uMain.VUi);
                });
                try { test(); }
                finally
                {
                    p.Run(() =>
                    {
                        // The window is closed and the kept image is restored and reprocessed,
                        // even after a failed test.
                        pTsUi.g_Form.Close();
                        MIL.MbufPut(uImage.g_milAbsU16, image);
                        uImage.ProcessImage(uImage.E_CaptureType.noCapture, false, false, false);
                    });
                }
            }
        }

        [Fact]
        public void ManualScreeningFailsAFeverishFaceAndShowsItsCoreEstimate()
        {
            InManualScreening(() =>
            {
                Screen(13600);                                          // a 36 C face
                p.Run(() =>
                {
                    Assert.Equal(36, uTs.g_ImageMax, 6);
                    // 1600 pixels at 36 C in a 640 × 480 frame at 20 C raise the mean by 16 × 1600
                    // / 307200 ≈ 0.083 C.
                    Assert.Equal(20 + 16.0 * 1600 / (640 * 480), uTs.g_ImageMean, 6);
                    // The blob's width and height are 39, one less than the 40-pixel square.
                    Assert.Equal(new Rectangle(300, 200, 39, 39), uTs.g_ManualBlobRect.Single());
                    // pixels above fever threshold - skin offset (35 C) are violating
                    Assert.Equal(1600, pTsViol.g_ViolatingPixels);
                });
                // 36 C skin + 3 C offset = 39 C core estimate, above the 38 C threshold
                Assert.Equal("39.0 \u00b0C ", Text("lblCoreEstimate"));
                // Red for a core estimate above the threshold.
                Assert.Equal(Color.Red, Fore("lblCoreEstimate"));
                // The previous-reading label shows the same value and colour.
                Assert.Equal("39.0 \u00b0C ", Text("lblPrevious"));
                Assert.Equal(Color.Red, Fore("lblPrevious"));
                Assert.True(FailLit());
                // without the screening video window the violation report holds the thermal image alone
                string report = Path.Combine(Path.GetTempPath(), "G_viol_" + Guid.NewGuid().ToString("N") + ".png");
                try
                {
                    // The video window must not be loaded when the report is made.
                    Assert.True(p.Run(() => !npVidUi.pVidUi.g_FLoaded && uTs.createAndExportReport(report, DateTime.Now)));
                    Assert.True(File.Exists(report));
                }
                finally { File.Delete(report); }
            });
            Assert.Empty(p.TakeMessages());
        }

        [Fact]
        public void ManualScreeningPassesANormalFaceAndReportsHotOrEmptyScenesWithoutAVerdict()
        {
            InManualScreening(() =>
            {
                Screen(13400);                                          // 34 C: 37 C core, below the threshold
                Assert.Equal("37.0 \u00b0C ", Text("lblCoreEstimate"));
                // Lime for a pass.
                Assert.Equal(Color.Lime, Fore("lblCoreEstimate"));
                Assert.Equal(0, p.Run(() => pTsViol.g_ViolatingPixels));
                Assert.False(FailLit());

                Screen(14500);                                          // 45 C is beyond the measuring range
                Assert.Equal("HOT   ", Text("lblCoreEstimate"));
                // The status bar states why there is no verdict.
                Assert.Equal("MEASUREMENT RANGE EXCEEDED", Text("lblStatus"));
                Assert.False(FailLit());

                // A frame that is all background has no face.
                Screen(Bkg);                                            // nobody in front of the camera
                Assert.Equal("", Text("lblCoreEstimate"));
                Assert.Equal("FACE NOT DETECTED", Text("lblStatus"));
                // No peak is measured.
                Assert.Equal(0, p.Run(() => uTs.g_PeakMeasurement));
            });
            Assert.Empty(p.TakeMessages());
        }

        [Fact]
        public void AutomaticScreeningMeasuresMovementOverTheFaceAndAveragesTheKeptSkinReadings()
        {
            InManualScreening(() =>
            {
                p.Run(() =>
                {
                    // A 200 distance and a 50 degree lens set the pixels per length that
                    // CalcPixelsPerLength works out.
                    pTsSetup.g_ScreeningDistance = 200;
                    pTsAdv.g_ThermalLensHFOV = 50;
                    pTsAdv.g_MovementAveraging = 1;
                    uTs.CalcPixelsPerLength();
                });
                Screen(13400);
                // The first frame sets the baseline for movement.
                p.Run(uTs.ASDetectFaceAndMovement);
                Screen(13400, 1);                                       // the face moves one pixel to the right
                p.Run(() =>
                {
                    // 80 changed pixels out of 39 × 39 = 1521 is 5.26 %, stored as 5.
                    uTs.ASDetectFaceAndMovement();
                    // 80 changed pixels (a column on each side) of the 39 x 39 pixel face box: 5 %
                    Assert.Equal(5, uTs.g_ImageMovementActual);

                    // 15 readings, a fixed skin offset, no readings discarded and a count starting
                    // at 0.
                    pTsSetup.g_SampleSize = 15;
                    pTsSetup.g_AutoSkinOffset = false;
                    pTsAdv.g_DiscardReadingsAfter = pTsAdv.E_DiscardReadingsAfter.never;
                    uTs.g_NumberMeasurements = 0;
                    uTs.g_BlobMaxAverage = 34;
                    // Each private call adds one reading of the blob maximum.
                    for (int i = 0; i < 15; i++) Priv.Call(typeof(uTs), "calcSkinOffset");
                    // 15 readings of 34 C, the highest and lowest one trimmed
                    Assert.Equal(34, uTs.g_AvgSkinTempC, 6);
                    // the largest sample size also gives an average once it is full
                    pTsSetup.g_SampleSize = 100;
                    // With 100 readings of 33 C, the average is 33.
                    uTs.g_BlobMaxAverage = 33;
                    for (int i = 0; i < 100; i++) Priv.Call(typeof(uTs), "calcSkinOffset");
                    Assert.Equal(33, uTs.g_AvgSkinTempC, 6);
                });
            });
            Assert.Empty(p.TakeMessages());
        }

        [Fact]
        public void ViolationReviewReportShowsTheSettingsStoredWithTheViolation()
        {
            string a = Path.Combine(Path.GetTempPath(), "G_rev_" + Guid.NewGuid().ToString("N") + ".png");
            string b = Path.Combine(Path.GetTempPath(), "G_rev_" + Guid.NewGuid().ToString("N") + ".png");
            using (Keep())
            {
                try
                {
                    p.Run(() =>
                    {
                        // The violation's stored threshold and offset equal the live ones when the
                        // first report is made.
                        pTsViol.g_ViolFeverThreshold[0] = pTsUi.g_FeverThreshold = 38;
                        pTsViol.g_ViolSkinOffset[0] = pTsUi.g_SkinOffset = 3;
                        pTsViol.g_ViolSelected = 0;
                        npTsReview.pTsReview.Showform(uMain.VUi);
                        Assert.True(npTsReview.pTsReview.g_Form.createAndExportReport(a, false));
                        // the live settings change after the violation was recorded
                        pTsUi.g_FeverThreshold = 37.5;
                        // The live offset changes too, from 3 to 2.
                        pTsUi.g_SkinOffset = 2;
                        Assert.True(npTsReview.pTsReview.g_Form.createAndExportReport(b, false));
                    });
                    // The two reports are byte for byte the same, so the report uses the stored
                    // settings rather than the live ones.
                    Assert.Equal(File.ReadAllBytes(a), File.ReadAllBytes(b));
                }
                finally
                {
                    p.Run(() => npTsReview.pTsReview.g_Form.Close());
                    File.Delete(a);
                    File.Delete(b);
                }
            }
            Assert.Empty(p.TakeMessages());
        }

        [Fact]
        public void FeverScreeningMenuFollowsTheScreeningLicenceAndOpensTheAdvancedSettings()
        {
            // The menu is hidden while the screening licence flag is off.
            ToolStripMenuItem menu = p.Run(() => Priv.Field<ToolStripMenuItem>(uMain.VUi, "mnuFeverScreening"));
            Assert.False(p.Run(() => menu.Available));
            using (Keep())
            {
                try
                {
                    p.Run(() =>
                    {
                        pLicense.g_Thermoscreen = true;
                        // SetupTopMenubarVisibility reads the licence flag again.
                        uMain.VUi.SetupTopMenubarVisibility();
                        Assert.True(menu.Available);
                        Priv.Field<ToolStripMenuItem>(uMain.VUi, "mnuScreeningAdvSettings").PerformClick();
                        Assert.True(pTsAdv.g_FLoaded);
                        pTsAdv.g_Form.Close();
                    });
                }
                finally { p.Run(() => { pLicense.g_Thermoscreen = false; uMain.VUi.SetupTopMenubarVisibility(); }); }
            }
            // The menu is hidden again once the flag is off.
            Assert.False(p.Run(() => menu.Available));
            Assert.Empty(p.TakeMessages());
        }

        [Fact]
        public void ScreeningHistoryReadsBackItsRecordsAndStopsAtADamagedOne()
        {
            // Saving may create this directory, so it is removed afterwards only if the test
            // created it.
            string dir = p.Run(() => uUtility.g_FileDir + "Screening History");
            bool dirExisted = Directory.Exists(dir);
            string file = Path.Combine(Path.GetTempPath(), "G_hist_" + Guid.NewGuid().ToString("N") + ".imb");
            using (Keep())
            {
                try
                {
                    p.Run(() =>
                    {
                        pTsUi.g_FeverThreshold = 38;
                        pTsUi.g_SkinOffset = 2.5;
                        uTs.g_TestResult = uTs.e_TestResult.pass;
                        uTs.g_BodyCoreEstimate = 37;
                        Assert.True(pTsHist.SaveHistoryFileEntry(file));
                        uTs.g_TestResult = uTs.e_TestResult.fail;
                        uTs.g_BodyCoreEstimate = 39.5;
                        Assert.True(pTsHist.SaveHistoryFileEntry(file));
                        Assert.True(pTsHist.OpenHistoryFile(file));
                        // Result bytes: 1 for pass, 2 for fail.
                        Assert.Equal(new byte[] { 1, 2 }, pTsHist.List_ScreenResult);
                        Assert.Equal(new[] { 37f, 39.5f }, pTsHist.List_Core);
                        // Skin = core − offset: 37 − 2.5 = 34.5 and 39.5 − 2.5 = 37.
                        Assert.Equal(new[] { 34.5f, 37f }, pTsHist.List_SkinTemp);
                        Assert.True(pTsHist.g_FileIsOpen);
                        Assert.True(pTsHist.g_FileDateStart <= pTsHist.g_FileDateEnd);
                        // a record without a verdict cannot be a screening result
                        uTs.g_TestResult = uTs.e_TestResult.noResult;
                        Assert.True(pTsHist.SaveHistoryFileEntry(file));
                        // A record with no result makes the open fail, and the two good records
                        // stay in the lists.
                        Assert.False(pTsHist.OpenHistoryFile(file));
                        Assert.Equal(2, pTsHist.List_ScreenDate.Count);
                        Assert.Equal(2, pTsHist.List_ScreenResult.Count);
                        pTsHist.ClearAllLists();
                    });
                    // Three records of 21 bytes each: 8 for the time, 1 for the result and three
                    // 4-byte floats.
                    Assert.Equal(63, new FileInfo(file).Length);
                    Assert.Equal(new[] { "The file format is not valid. The file may be damaged or may have been written by a newer version of the program." },
                                 Priv.Messages(p));
                }
                finally
                {
                    File.Delete(file);
                    if (!dirExisted && Directory.Exists(dir)) Directory.Delete(dir, true);
                }
            }
        }

        [Fact]
        public void ScreeningHistoryReadsEveryRecordWhateverItsTimeBytes()
        {
            string file = Path.Combine(Path.GetTempPath(), "G_hist_" + Guid.NewGuid().ToString("N") + ".imb");
            // two records; the second one's time has zero low bytes
            var bytes = new List<byte>();
            // The second time's ticks are 148300000 shifted left by 32 bits, so their low 32 bits
            // are zero.
            foreach (DateTime t in new[] { new DateTime(2021, 3, 4, 10, 0, 0), new DateTime(148300000L << 32) })
            {
                // Record layout: an 8-byte binary time, a result byte, then three floats. 37 and
                // 2.5 give the skin temperature of 34.5 asserted below.
                bytes.AddRange(BitConverter.GetBytes(t.ToBinary()));
                bytes.Add(1);
                bytes.AddRange(BitConverter.GetBytes(37f));
                bytes.AddRange(BitConverter.GetBytes(38f));
                bytes.AddRange(BitConverter.GetBytes(2.5f));
            }
            File.WriteAllBytes(file, bytes.ToArray());
            using (Keep())
            {
                try
                {
                    p.Run(() =>
                    {
                        Assert.True(pTsHist.OpenHistoryFile(file));
                        Assert.Equal(2, pTsHist.List_ScreenDate.Count);
                        // Both records are read, the second one included.
                        Assert.Equal(new[] { 34.5f, 34.5f }, pTsHist.List_SkinTemp);
                        pTsHist.ClearAllLists();
                    });
                }
                finally { File.Delete(file); }
            }
            Assert.Empty(p.TakeMessages());
        }

        [Fact]
        public void ScreeningSetupShowsTheMinimumHeightInTheCurrentUnits()
        {
            // The units are kept so they can be restored in finally.
            var units = p.Run(() => npUserPref.pUserPref.g_Units);
            using (Keep())
            {
                try
                {
                    p.Run(() =>
                    {
                        npUserPref.pUserPref.g_Units = npUserPref.pUserPref.E_Units.english;
                        pTsAdv.g_ThermalLensHFOV = 50;
                        pTsSetup.Showform(uMain.VUi);
                        pTsSetup.SetIni_ScreeningDistance(200);
                        pTsSetup.SetIni_ScreeningHeight(200);
                        // 200 - round(1.5 x 200 x tan 25 degrees) = 60 cm, about 24 in
                        Assert.Equal("24", Priv.Field<Label>(pTsSetup.g_Form, "lblScreeningHeightMin").Text);
                        // 60 cm / 2.54 = 23.6, shown as 24 with the " in" unit label.
                        Assert.Equal(" in", Priv.Field<Label>(pTsSetup.g_Form, "lblScreeningHeightMinDim").Text);
                    });
                }
                finally { p.Run(() => { pTsSetup.g_Form.Close(); npUserPref.pUserPref.g_Units = units; }); }
            }
            Assert.Empty(p.TakeMessages());
        }
    }

    [Collection("Program")]
    public class PemTests
    {
        readonly ProgramFixture p;
        public PemTests(ProgramFixture p) { this.p = p; }

        /// <summary>
        /// A unique INI file in the temp folder.
        /// </summary>
        static string TempIni() => Path.Combine(Path.GetTempPath(), "G_pem_" + Guid.NewGuid().ToString("N") + ".ini");

        [Fact]
        public void PhotonEmissionSettingsAreClampedKeptSavedAndLoadedBack()
        {
            string file = TempIni();
            using (new StaticsKept(new[] { typeof(pPemGeni), typeof(pPemSettings), typeof(pPemUi) }))
            {
                try
                {
                    p.Run(() =>
                    {
                        // no photon emission camera: each value is held to its limits and kept
                        pPemGeni.SetIni_Width(100, true, true, true);
                        pPemGeni.SetIni_Height(70000, true, true, true);
                        pPemGeni.SetIni_OffsetX(32, true, true);
                        pPemGeni.SetIni_ExposureTime(50, true, true);
                        pPemGeni.SetIni_Gain(2000, true, true);
                        pPemGeni.SetIni_AcqFrameRate(12.5, true, true);
                        pPemGeni.SetIni_HeartbeatTimeout(0, true, true);
                        pPemGeni.SetIni_PacketDelay(70000, true, true);
                        pPemGeni.g_DevLinkThroughLimInc = 0;
                        pPemGeni.SetIni_DevLinkThroughLim(5000, true, true);
                        // Each value against its limit: width 100 becomes 160, height 70000
                        // becomes 65535, exposure 50 becomes 100, packet delay 70000 becomes 65535
                        // and throughput 5000 becomes 220. The offset of 32 is kept.
                        Assert.Equal(new[] { 160, 65535, 32, 100, 65535, 220 },
                                     new[] { pPemGeni.g_Width, pPemGeni.g_Height, pPemGeni.g_OffsetX, (int)pPemGeni.g_ExposureTime, pPemGeni.g_PacketDelay, pPemGeni.g_DevLinkThroughLim });
                        // Gain 2000 becomes 1000, the frame rate of 12.5 is kept and a heartbeat
                        // of 0 becomes 500000.
                        Assert.Equal(new[] { 1000, 12.5, 500000 }, new[] { pPemGeni.g_Gain, pPemGeni.g_AcqFrameRate, pPemGeni.g_HeartbeatTimeout });
                        pPemSettings.Showform(uMain.VUi);
                        // the buffer count as the user enters it in the settings window
                        Priv.Field<NumericUpDown>(pPemSettings.g_Form, "nudNumBuffers").Value = 12;
                        // Setting the value also updates the window's box.
                        pPemSettings.SetIni_CommandDelay(0.3);
                        Assert.Equal(0.3m, Priv.Field<NumericUpDown>(pPemSettings.g_Form, "nudCommandDelay").Value);
                        pPemSettings.g_Form.Close();
                        pPemUi.SetIni_Voltage(12.5);

                        // All three classes save into the one file.
                        pPemGeni.SaveINI(file);
                        pPemSettings.SaveINI(file);
                        pPemUi.SaveINI(file);
                        // Everything is zeroed so the loads show what the file holds.
                        pPemGeni.g_Width = pPemGeni.g_Height = pPemGeni.g_OffsetX = pPemGeni.g_PacketDelay = pPemGeni.g_DevLinkThroughLim = 0;
                        pPemGeni.g_ExposureTime = pPemGeni.g_Gain = pPemGeni.g_AcqFrameRate = pPemGeni.g_HeartbeatTimeout = 0;
                        pPemSettings.g_NumBuffers = 0;
                        pPemSettings.g_CommandDelay = 0;
                        pPemUi.g_Voltage = 0;
                        pPemGeni.LoadINI(file);
                        pPemSettings.LoadINI(file);
                        pPemUi.LoadINI(file, false);
                        Assert.Equal(new[] { 160, 65535, 32, 100, 65535, 220 },
                                     new[] { pPemGeni.g_Width, pPemGeni.g_Height, pPemGeni.g_OffsetX, (int)pPemGeni.g_ExposureTime, pPemGeni.g_PacketDelay, pPemGeni.g_DevLinkThroughLim });
                        Assert.Equal(new[] { 1000, 12.5, 500000 }, new[] { pPemGeni.g_Gain, pPemGeni.g_AcqFrameRate, pPemGeni.g_HeartbeatTimeout });
                        Assert.Equal(12, pPemSettings.g_NumBuffers);
                        Assert.Equal(0.3, pPemSettings.g_CommandDelay);
                        Assert.Equal(12.5, pPemUi.g_Voltage);
                    });
                }
                finally { File.Delete(file); }
            }
            Assert.Empty(p.TakeMessages());
        }

        [Fact]
        public void PhotonEmissionCaptureWithoutAThermalCoreUpdatesTheDisplay()
        {
            // A local function that reads the main window's tool strip buttons.
            ToolStripButton Button(string name) => Priv.Field<ToolStripButton>(uMain.VUi, name);
            using (new StaticsKept(new[] { typeof(pPemGeni), typeof(pPemSettings), typeof(Ixromex.npHisto.pHisto) }))
            {
                // a frame that comes in while the one before it is still being prepared: the one before is shown
                p.Run(() =>
                {
                    MIL.MbufPut(uImage.g_milProcessBufferU16, ImageFileTests.Pattern(3));
                    // Pattern 3 is processed while the lock is held, and pattern 4 is written into
                    // the processing buffer before the lock is released. After the pump, the
                    // absolute image must still be pattern 3.
                    lock (typeof(MIL).GetField("Lk", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null))
                    {
                        uImage.ProcessImage(uImage.E_CaptureType.pem, true, false, false);
                        MIL.MbufPut(uImage.g_milProcessBufferU16, ImageFileTests.Pattern(4));
                    }
                });
                // Lets the queued processing finish.
                p.Pump();
                Assert.Equal(ImageFileTests.Pattern(3), p.Run(() => ImageFileTests.Get(uImage.g_milAbsU16)));
                try
                {
                    p.Run(() =>
                    {
                        Ixromex.npHisto.pHisto.Showform(uMain.VUi);
                        // the licence and the start's set-up for it: the USB3 Vision system and the buttons
                        pLicense.g_Pem = true;
                        // Allocates the USB3 MIL system, which is freed in finally.
                        Ixromex.nuGenicam.uGenicam.AllocateMilSystem(Ixromex.nuGenicam.uGenicam.E_GeniType.Usb3, ref Ixromex.nuGenicam.uGenicam.g_milSystem_Usb3);
                        uMain.VUi.SetupButtonVisibility();
                        // The list is opened first, then capture is started.
                        Button("btnPemList").PerformClick();
                        Button("btnPemCapture").PerformClick();
                    });
                    // A processing rate above zero shows that frames are being processed.
                    Priv.WaitFor(p, () => uImage.g_ProcessingRate > 0);
                    // The program is capturing, with a thermal frame rate of 0.
                    Assert.True(p.Run(() => uImage.g_Capturing && uCal.g_FrameRate == 0));
                }
                finally
                {
                    // Clicking the capture button again stops capture, and the pump lets it stop
                    // before anything is freed.
                    p.Run(() => { Button("btnPemCapture").PerformClick(); Ixromex.npHisto.pHisto.g_Form.Close(); });
                    p.Pump(500);
                    p.Run(() =>
                    {
                        // The grab buffers and the digitizer are freed before the system they were
                        // allocated on.
                        Ixromex.nuGenicam.uGenicam.DeallocateImageGrabBuffers_Pem();
                        Ixromex.nuGenicam.uGenicam.DeallocateDigitizer_Pem();
                        Ixromex.nuGenicam.uGenicam.FreeMilSystem(ref Ixromex.nuGenicam.uGenicam.g_milSystem_Usb3);
                        Ixromex.nuGenicam.uGenicam.g_SystemAllocated_USB3 = false;
                        Ixromex.nuGenicam.uGenicam.g_DigitizerList_Pem = null;
                        pLicense.g_Pem = false;
                        uMain.VUi.SetupButtonVisibility();
                        // The capture type and the processing rate are reset, and the image is
                        // reprocessed as a still frame.
                        uImage.g_CaptureType = uImage.E_CaptureType.noCapture;
                        uImage.ResetProcessRate();
                        uImage.ProcessImage(uImage.E_CaptureType.noCapture, false, false, false);
                    });
                }
            }
            Assert.Empty(p.TakeMessages());
        }

        [Fact]
        public void PhotonEmissionEntriesOutsideTheirRangesLoadAsDefaults()
        {
            string file = TempIni();
            // Each entry is out of range or unreadable: width 10, exposure "abc", type 7, 50
            // buffers, a delay of 5 and a voltage of −1.
            File.WriteAllText(file, "[PemGeni]\r\nWidth=10\r\nExposureTime=abc\r\nGeniType=7\r\n[PemSettings]\r\nNumBuffers=50\r\nCommandDelay=5\r\n[Pem]\r\nVoltage=-1\r\n");
            using (new StaticsKept(new[] { typeof(pPemGeni), typeof(pPemSettings), typeof(pPemUi) }))
            {
                try
                {
                    p.Run(() =>
                    {
                        pPemGeni.LoadINI(file);
                        pPemSettings.LoadINI(file);
                        pPemUi.LoadINI(file, false);
                        // Unlike the setter, which raises a width of 100 to 160, the load replaces
                        // a width of 10 with 1280.
                        Assert.Equal(1280, pPemGeni.g_Width);
                        Assert.Equal(1000, pPemGeni.g_ExposureTime);
                        Assert.Equal(Ixromex.nuGenicam.uGenicam.E_GeniType.Usb3, pPemGeni.g_GeniType);
                        Assert.Equal(10, pPemSettings.g_NumBuffers);
                        Assert.Equal(0.1, pPemSettings.g_CommandDelay);
                        Assert.Equal(0, pPemUi.g_Voltage);
                    });
                }
                finally { File.Delete(file); }
            }
        }

        [Fact]
        public void JunctionLegendWidthEnteredInItsWindowIsSavedAndLoadedWithinItsRange()
        {
            string file = TempIni();
            using (new StaticsKept(new[] { typeof(pJunction) }))
            {
                try
                {
                    p.Run(() =>
                    {
                        // Known starting values, so the changes can be seen.
                        pJunction.g_ScaleLegendWidth = 128;
                        pJunction.g_ShowRectDims = false;
                        pJunction.Showform(uMain.VUi);
                        // the width as the user enters it
                        Priv.Field<NumericUpDown>(pJunction.g_Form, "nudScaleLegendWidth").Value = 200;
                        // Entering the value in the window's box sets the field.
                        Assert.Equal(200, pJunction.g_ScaleLegendWidth);
                        pJunction.SetIni_ShowRectDims(true);
                        // The setter ticks the window's box.
                        Assert.True(Priv.Field<CheckBox>(pJunction.g_Form, "chkShowRectDims").Checked);
                        pJunction.g_Form.Close();
                        pJunction.SaveINI(file);
                        pJunction.g_ScaleLegendWidth = 0;
                        pJunction.g_ShowRectDims = false;
                        pJunction.LoadINI(file);
                        Assert.Equal(200, pJunction.g_ScaleLegendWidth);
                        Assert.True(pJunction.g_ShowRectDims);
                    });
                    // 300 is out of range and "maybe" is not a bool.
                    File.WriteAllText(file, "[Junction]\r\nScaleLegendWidth=300\r\nShowRectDims=maybe\r\n");
                    p.Run(() =>
                    {
                        pJunction.LoadINI(file);
                        // Both are replaced, by 128 and false.
                        Assert.Equal(128, pJunction.g_ScaleLegendWidth);
                        Assert.False(pJunction.g_ShowRectDims);
                    });
                }
                finally { File.Delete(file); }
            }
            Assert.Empty(p.TakeMessages());
        }

        [Fact]
        public void TestCodeWindowBuildsAGreyRampPaletteBetweenTheChosenValues()
        {
            using (new StaticsKept(new[] { typeof(pTestCode) }))
            {
                p.Run(() => pTestCode.Showform(uMain.VUi));
                try
                {
                    byte[] red = p.Run(() =>
                    {
                        var f = pTestCode.g_Form;
                        Priv.Field<NumericUpDown>(f, "nudPalMax").Value = 13100;
                        Priv.Field<NumericUpDown>(f, "nudPalMin").Value = 13000;
                        Priv.Field<Button>(f, "btnCreatePal").PerformClick();
                        // One entry per 16-bit count.
                        var lut = new byte[65536];
                        MIL.MbufGet(Priv.Field<MIL_ID>(f, "p_milLutRedU8"), lut);
                        return lut;
                    });
                    // Counts below the minimum read 1, counts at and above the maximum read 255,
                    // and 13050, halfway between 13000 and 13100, reads 128.
                    Assert.Equal(new byte[] { 1, 1, 128, 255, 255 }, new[] { red[0], red[12999], red[13050], red[13100], red[65535] });
                }
                finally { p.Run(() => pTestCode.g_Form.Close()); }
            }
            Assert.Empty(p.TakeMessages());
        }
    }

    [Collection("Program")]
    public class ApiTests
    {
        readonly ProgramFixture p;
        public ApiTests(ProgramFixture p) { this.p = p; }

        /// <summary>
        /// A flat frame of 12000 (20 C) with a 40 by 40 square starting at (300, 200).
        /// </summary>
        static void PutImage(ushort face)
        {
            int w = uCal.g_ImageSizeX;
            var img = Enumerable.Repeat((ushort)12000, w * uCal.g_ImageSizeY).ToArray();
            for (int y = 200; y < 240; y++) for (int x = 300; x < 340; x++) img[y * w + x] = face;
            MIL.MbufPut(uImage.g_milAbsU16, img);
            uImage.ProcessImage(uImage.E_CaptureType.noCapture, false, false, false);
        }

        [Fact]
        public void ApiSavesOpensMeasuresAndExportsTheImageOfTheRunningProgram()
        {
            // The test process already runs the program (clsApi.IxromexStart would find it
            // running), so the API is used on the running main window as an embedding program would.
            string dir = Path.Combine(Path.GetTempPath(), "G_api_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            ushort[] original = null;
            DateTime captured = DateTime.MinValue;
            // Set only after the assertion, so the cleanup deletes regions only when there were
            // none before.
            bool noRegionsBefore = false;
            try
            {
                p.Run(() =>
                {
                    original = new ushort[uCal.g_ImageSizeX * uCal.g_ImageSizeY];
                    MIL.MbufGet(uImage.g_milAbsU16, original);
                    captured = uImage.g_DateCaptured;
                    Assert.Equal(0, uGraphics.g_NumRegions);
                    noRegionsBefore = true;
                    var api = new clsApi();
                    PutImage(13600);                                    // a 36 C square on 20 C
                    // The capture date is set so its round trip through the file can be checked.
                    uImage.g_DateCaptured = new DateTime(2024, 5, 6, 7, 8, 9);
                    // The API calls return 0 on success.
                    Assert.Equal(0, api.SaveImage(Path.Combine(dir, "face.oimg")));
                    // The date and the image are cleared, so only the open can bring them back.
                    uImage.g_DateCaptured = DateTime.MinValue;
                    PutImage(12000);
                    double backC = -1;
                    DateTime date = DateTime.MinValue;
                    Assert.Equal(0, api.OpenImage(Path.Combine(dir, "face.oimg"), ref backC, ref date));
                    Assert.Equal(new DateTime(2024, 5, 6, 7, 8, 9), date);
                    // Centre (320, 220), 38 by 38: x 301 to 339 and y 201 to 239, all inside the
                    // square.
                    Assert.Equal(0, api.CreateRegion(3, 320, 220, 38, 38));     // a rectangle inside the square
                    short max = 0, min = 0, mean = 0;
                    Assert.Equal(0, api.GetRegionStatistics(1, ref max, ref min, ref mean));
                    // The region statistics come back as raw counts, not degrees.
                    Assert.Equal(new short[] { 13600, 13600, 13600 }, new[] { max, min, mean });
                    Assert.Equal(0, api.ExportImageTemperature(Path.Combine(dir, "face.txt")));
                    // A .csv name is refused with 1; the .txt name above was accepted.
                    Assert.Equal(1, api.ExportImageTemperature(Path.Combine(dir, "face.csv")));
                    // A width of 1 is refused with 1.
                    Assert.Equal(1, api.CreateRegion(3, 320, 220, 1, 40));
                    Assert.Equal(0, api.DeleteAllRegions());
                    // With no region left, region 1 returns 3.
                    Assert.Equal(3, api.GetRegionStatistics(1, ref max, ref min, ref mean));
                    // a table picture of the wrong size is refused
                    using (Bitmap small = new Bitmap(10, 10)) small.Save(Path.Combine(dir, "small.png"), System.Drawing.Imaging.ImageFormat.Png);
                    Assert.Equal(0, api.OpenETableWindow());
                    // A 10 by 10 picture is refused with 5, and its message is the single box
                    // checked after the Run.
                    Assert.Equal(5, api.OpenETable(Path.Combine(dir, "small.png")));
                    Assert.Equal(0, api.CloseETableWindow());
                });
                Assert.Contains("not the correct width, height", Assert.Single(p.TakeMessages()));
                string[] rows = File.ReadAllLines(Path.Combine(dir, "face.txt"));
                Assert.Equal(480, rows.Length);
                // 12000 gives 20 C in the first cell. Row 210, column 310 lies inside the square,
                // so it reads 36.
                Assert.Equal("20", rows[0].Split('\t')[0]);
                Assert.Equal("36", rows[210].Split('\t')[310]);
            }
            finally
            {
                p.Run(() => { if (noRegionsBefore && uGraphics.g_NumRegions > 0) uGraphics.DeleteAllRegions(false); });
                // The capture date and the image are put back and reprocessed.
                p.Run(() => { uImage.g_DateCaptured = captured; MIL.MbufPut(uImage.g_milAbsU16, original); uImage.ProcessImage(uImage.E_CaptureType.noCapture, false, false, false); });
                // The delete is recursive, removing the saved image, its thumbnail and the
                // exports.
                Directory.Delete(dir, true);
            }
            Assert.Empty(p.TakeMessages());
        }
    }
}
