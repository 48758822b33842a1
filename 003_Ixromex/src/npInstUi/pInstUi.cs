/*
 * Drives one source-measure instrument, or the three channels of the 2230 supply, over a VISA
 * session. Its settings, output state and latest readings live in static fields shared with the
 * vInstUi form and other modules. Callers open a session, send setup, then send output, level and
 * read commands. Each command is joined from per-series SCPI or tsp fragments, sent as one ASCII
 * string through g_NiVisaInst, and a read reply is parsed by a background task that posts text to
 * the UI thread. A busy flag and the pending receive task keep one exchange in flight.
 */
using System;

using System.Collections.Generic;


using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading.Tasks;

using System.Windows.Forms;

using Ixromex.nuUtility;
using Ixromex.nuINI;

using Ixromex.nuCal;
using Ixromex.nuFile;
using Ixromex.nuSeq;

using Ixromex.npException;
using Ixromex.npLicense;
using Ixromex.npInstIv;
using Ixromex.npInstStartup;
using Ixromex.npInstSafety;
using Ixromex.npInstChannels;
using Ixromex.npLitSetup;
using Ixromex.npLitUi;
using Ixromex.npTmcUi;
using Ixromex.npInstSettings;

using Ixromex.nvInstUi;

namespace Ixromex.npInstUi
{
    /// <summary>
    /// Every member is static, so the form, the polling timer, the channel module and the IV module
    /// all read and write one shared copy of the instrument state.
    /// </summary>
    internal static class pInstUi
    {
        /// <summary>
        /// Rise and fall slew rate written only into the 2280S setup string by
        /// addSlewRateAndContMeas, formatted with no decimals, so 1000 is sent as "1000".
        /// </summary>
        private const int KEITHLEY_2280_SLEW_RATE = 1000;
        /// <summary>
        /// LoadINI stores and checks models by integer, from _2230 (0) to _2657 (20). SetIni_Model
        /// sets the model combo index straight from this value. Inserting a member would therefore
        /// shift saved models and the combo mapping, while appending keeps both.
        /// </summary>
        public enum E_Model { _2230, _2280, _2400, _2401, _2410, _2420, _2440, _2450, _2460, _2461, _2470, _2601, _2602, _2604, _2611, _2612, _2614, _2634, _2635, _2636, _2657 };
        /// <summary>
        /// Chooses command syntax only in the 2400 graph branches of the builders. checkIfToMeasure
        /// also reads it for the 2600 series. Its integer doubles as the protocol combo index.
        /// </summary>
        public enum E_Protocol { scpi, tsp };
        public enum E_Sourcing { voltage, current };
        /// <summary>
        /// Chooses the "smua" or "smub" prefix that sendCommandString passes to every builder; only
        /// 2600 branches and the 2600 display and script text actually place it in a command.
        /// </summary>
        public enum E_Channel { chan_a, chan_b };
        /// <summary>
        /// scr* commands build and run the tsp read and pulse scripts. The level and output
        /// commands update g_OutputLevel or g_OutputState on success. readMeas and readInterlock
        /// are the only commands after which sendCommandString reads a reply.
        /// </summary>
        public enum E_Command
        {
            setup, scrReadDel, scrReadLoad, scrReadCmds,
            scrPulseDel, scrPulseLoad, scrPulseCmds, scrPulseStart, scrEnd,
            outputOff, outputOn, voltageHi, voltageLow, voltage0, ivVoltage, current, current0, readMeas, readInterlock
        };
        private const int RESOURCE_DEFAULT = 0;
        private const bool ENABLE_INSTRUMENT_DEFAULT = false;
        private const E_Model MODEL_DEFAULT = E_Model._2450;
        private const E_Protocol PROTOCOL_DEFAULT = E_Protocol.tsp;
        private const E_Sourcing SOURCING_DEFAULT = E_Sourcing.voltage;
        private const E_Channel CHANNEL_DEFAULT = E_Channel.chan_a;
        /// <summary>
        /// Index into g_ResList of the chosen instrument. SetIni_Resource sets it to -1 when the
        /// list is missing or empty and otherwise clamps it into range. OpenSessionWithInst refuses
        /// any value outside the list.
        /// </summary>
        public static int g_Resource = 0;
        public static bool g_EnableInst = false;
        /// <summary>
        /// Start-up values until LoadINI or SetIni_Model replaces them. g_Series is only rederived
        /// from g_Model inside determineSeriesFromModel, so changing g_Model directly leaves the
        /// series stale.
        /// </summary>
        public static E_Model g_Model = E_Model._2280;
        public static E_Protocol g_Protocol = E_Protocol.scpi;
        public static E_Sourcing g_Sourcing = E_Sourcing.voltage;
        public static E_Channel g_Channel = E_Channel.chan_a;
        /// <summary>
        /// High source level in volts. It is the on level for voltageHi, a candidate for the fixed
        /// sourcing range, and the high level of each pulse in the pulse script.
        /// </summary>
        public static double g_VoltageHigh = 0.0;
        /// <summary>
        /// Bounds, decimal places and step for both voltage level controls. LoadINI checks stored
        /// high and low levels against the same bounds, with VOLTAGE_DEFAULT as the fallback.
        /// </summary>
        public const double VOLTAGE_MAX = 10000;
        public const double VOLTAGE_MIN = -10000;
        public const double VOLTAGE_DEFAULT = 0.0;
        public const int VOLTAGE_DEC = 3;
        public const double VOLTAGE_INC = 0.001;
        /// <summary>
        /// Low source level in volts, used by voltageLow, by the sourcing range choice and as the
        /// level between pulses when outputs are not switched off.
        /// </summary>
        public static double g_VoltageLow = 0.0;
        /// <summary>
        /// Compliance current in mA while sourcing voltage; builders divide by 1000 so the
        /// instrument receives amps.
        /// </summary>
        public static double g_CurrentLimit_mA = 0.0;
        public const double CURRENT_LIMIT_MA_MAX = 10000;
        public const double CURRENT_LIMIT_MA_MIN = 0.000001;
        public const double CURRENT_LIMIT_MA_DEFAULT = 0.001;
        public const int CURRENT_LIMIT_MA_DEC = 6;
        public const double CURRENT_LIMIT_MA_INC = 0.001;
        /// <summary>
        /// Measurement current range in mA. addSensingRangeAndLimit sends the larger of this and
        /// the current limit as the range.
        /// </summary>
        public static double g_CurrentRange_mA = 0.0;
        public const double CURRENT_RANGE_MA_MAX = 10000;
        public const double CURRENT_RANGE_MA_MIN = 0.000001;
        public const double CURRENT_RANGE_MA_DEFAULT = 0.001;
        public const int CURRENT_RANGE_MA_DEC = 6;
        public const double CURRENT_RANGE_MA_INC = 0.001;
        /// <summary>
        /// Source current in mA for current sourcing. It is also used as the fixed current source
        /// range and as the pulse high level.
        /// </summary>
        public static double g_Current_mA = 0.0;
        public const double CURRENT_MA_MAX = 10000;
        public const double CURRENT_MA_MIN = 0.000001;
        public const double CURRENT_MA_DEFAULT = 0.001;
        public const int CURRENT_MA_DEC = 6;
        public const double CURRENT_MA_INC = 0.001;
        /// <summary>
        /// Compliance voltage while sourcing current. It is sent as the limit and, with
        /// g_VoltageRange, decides the voltage measure range.
        /// </summary>
        public static double g_VoltageLimit = 0.0;
        public const double VOLTAGE_LIMIT_MAX = 10000;
        public const double VOLTAGE_LIMIT_MIN = 0.001;
        public const double VOLTAGE_LIMIT_DEFAULT = 1;
        public const int VOLTAGE_LIMIT_DEC = 3;
        public const double VOLTAGE_LIMIT_INC = 0.001;
        public static double g_VoltageRange = 0.0;
        public const double VOLTAGE_RANGE_MAX = 10000;
        public const double VOLTAGE_RANGE_MIN = 0.001;
        public const double VOLTAGE_RANGE_DEFAULT = 1;
        public const int VOLTAGE_RANGE_DEC = 3;
        public const double VOLTAGE_RANGE_INC = 0.001;
        /// <summary>
        /// When set, g_tmrTimedReadings polls readMeas at g_TimedReadRate per second while an
        /// output is on and an output test, uSeq recording or pTmcUi test is running.
        /// </summary>
        public static bool g_TimedReadEnable = false;
        public static int g_TimedReadRate = 0;
        private const bool TIMED_READ_ENABLE_DEFAULT = false;
        /// <summary>
        /// Range for g_TimedReadRate in Hz. With 1000 / rate as the timer interval, 1 Hz gives 1000
        /// ms and 20 Hz gives 50 ms.
        /// </summary>
        private const int TIMED_READ_RATE_HZ_MAX = 20;
        private const int TIMED_READ_RATE_HZ_MIN = 1;
        private const int TIMED_READ_RATE_HZ_DEFAULT = 2;
        /// <summary>
        /// Read in checkIfToMeasure: during a pLitUi test in dc power with lockIn or cycleTime
        /// frequency, setting this stops inline measurements on level and output commands.
        /// </summary>
        public static bool g_LockinTestReadEnable = false;
        public static int g_LockinTestReadDelay = 0;
        private const bool LOCKIN_TEST_READ_ENABLE_DEFAULT = false;
        /// <summary>
        /// Range-checked 0 to 100 with a default of 10 when loaded; in this class the delay is only
        /// stored, saved, loaded and shown.
        /// </summary>
        private const int LOCKIN_TEST_READ_DELAY_MAX = 100;
        private const int LOCKIN_TEST_READ_DELAY_MIN = 0;
        private const int LOCKIN_TEST_READ_DELAY_DEFAULT = 10;
        /// <summary>
        /// Saved window position; LoadINI limits each coordinate to the primary screen size less
        /// 100 pixels.
        /// </summary>
        public static int g_WindowTop = 0;
        public static int g_WindowLeft = 0;
        public const int CMD_FREQ_MAX = 30;
        public const int MEAS_FREQ_MAX = 30;
        /// <summary>
        /// Shortest pulse period, in ms, for which checkIfToMeasure still allows a measurement on
        /// every pulse.
        /// </summary>
        private const int MEAS_PULSE_CYCLE_MS_MIN = 20;
        /// <summary>
        /// Ends every command fragment; sendCommandString and sendCommandString_2230 strip one
        /// trailing copy before sending.
        /// </summary>
        private const string SEPARATOR = "; ";

        /// <summary>
        /// Form instance, only touched while g_FLoaded is true. Showform reads g_FLoaded to choose
        /// between creating the form and reactivating it.
        /// </summary>
        public static vInstUi g_Form;
        public static bool g_FLoaded = false;
        public static string g_SaveSettingsDir = "";
        public static string g_OpenSettingsFilename = "";

        /// <summary>
        /// VISA wrapper created by InstantiateNiVisa. Every session, send and receive goes through
        /// it, so it must exist before DetectInstruments or any command.
        /// </summary>
        public static clsNiVisaInst g_NiVisaInst = null;
        /// <summary>
        /// Resource names the session is opened from. This class only reads the list and indexes it
        /// with g_Resource.
        /// </summary>
        public static List<string> g_ResList = null;
        /// <summary>
        /// True after a successful OpenSession. Any failed send or a resource change clears it,
        /// after which every send returns sessionClosed.
        /// </summary>
        public static bool g_SessionOpen = false;

        /// <summary>
        /// Level and state last applied by a successful command, kept for the form's status display
        /// and for the measure and timer decisions.
        /// </summary>
        public enum E_OutputLevel { voltage0, voltageHi, voltageLow, ivVoltage, current0, current };
        public enum E_OutputState { stateOff, stateOn };
        /// <summary>
        /// Derived from g_Model by determineSeriesFromModel. Every builder switches on it, and
        /// ps_2230 routes commands through the *_2230 methods and pInstChannels.
        /// </summary>
        public static E_Series g_Series = E_Series.ps_2230;
        public enum E_Series { ps_2230, ps_2280S, smu_2400_std, smu_2400_graph, smu_2600, undefined };   // undefined: no model maps to it
        /// <summary>
        /// Flags shown on the form. Setup-required is raised whenever a setting changes, so the
        /// next setup command resends everything.
        /// </summary>
        public static bool g_OpenRequired = false;
        public static bool g_SetupRequired = false;
        public static E_Command g_Command = E_Command.outputOff;
        public static E_OutputLevel g_OutputLevel = E_OutputLevel.voltage0;
        public static E_OutputState g_OutputState = E_OutputState.stateOff;
        /// <summary>
        /// True while the form's output test runs. checkIfToMeasure then measures only on output on
        /// or off, and only when timed reads are enabled.
        /// </summary>
        public static bool g_OutputTestInProgress = false;

        /// <summary>
        /// Windows Forms timer, so its Tick runs on the UI thread. Its Interval comes from
        /// SetIni_TimedReadRate, and it is started and stopped by SetIni_TimedReadEnable and by its
        /// own tick.
        /// </summary>
        public static Timer g_tmrTimedReadings = new Timer();
        /// <summary>
        /// Last reading strings, kept so Set_vInstUi can repaint them on a newly opened form.
        /// </summary>
        public static string g_CurrentText = "";
        public static string g_VoltageText = "";
        public static string g_PowerText = "";
        public static string g_ResistanceText = "";

        //these variables are for resting the inst to power safety modes etc.
        public static bool g_InterlockSupported = false;
        /// <summary>
        /// Written only by receiveInterlock. Both start false for each read, so a missing or
        /// unrecognised reply leaves g_InterlockReadSuccess false.
        /// </summary>
        public static bool g_InterlockReadSuccess = false;
        public static bool g_InterlockTripped = false;

        /// <summary>
        /// Resource name last seen by SetIni_Resource. A different or empty name closes the open
        /// session.
        /// </summary>
        private static string p_PriorResStr = "";
        /// <summary>
        /// Busy flag, set while a command string is built and sent and cleared on every exit path.
        /// A second send in the meantime gets busy back.
        /// </summary>
        private static bool p_CommandInProgress = false;

        /// <summary>
        /// Set by outputOn and cleared by outputOff before addMeasure runs. The 2400 standard
        /// series therefore adds :INIT, and answers readMeas with :READ?, only after the output has
        /// been switched on.
        /// </summary>
        private static bool p_OutputOnCommandSent = false;
        /// <summary>
        /// Task of a receive still running in the background. Both send paths wait until it
        /// completes, so a new command never overlaps an unread reply.
        /// </summary>
        private static Task p_PendingReceive = null;
        /// <summary>
        /// Hooks the tick handler once, when the class is first used, so enabling the timer
        /// anywhere starts polling.
        /// </summary>
        static pInstUi()
        {
            g_tmrTimedReadings.Tick += new System.EventHandler(g_tmrTimedReadings_Tick);
        }

        /// <summary>
        /// Creates the form when none is loaded, rebuilding it if the previous one was disposed,
        /// and shows it owned by owner_. A form that is already loaded is restored from minimised
        /// and brought to the front. Errors go to pException.
        /// </summary>
        public static void Showform(Form owner_)
        {
            try
            {
                if (!g_FLoaded)
                {
                    if (g_Form == null)
                    {
                        g_Form = new vInstUi();
                    }
                    if (g_Form.IsDisposed)
                    {
                        g_Form = new vInstUi();
                    }
                    g_Form.Show(owner_);
                }
                else
                {
                    g_Form.WindowState = FormWindowState.Normal;
                    g_Form.Activate();
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex);
            }
        }

        /// <summary>
        /// Creating clsNiVisaInst serves as the driver check: any exception is reported as missing
        /// drivers, and g_NiVisaInst keeps its previous value.
        /// </summary>
        public static void InstantiateNiVisa()
        {
            try
            {
                g_NiVisaInst = new clsNiVisaInst();
            }
            catch
            {
                uUtility.ShowExclamMessage("The National Instruments NI VISA drivers are not installed.", "", "Instantiate NI VISA", true);
            }
        }

        /// <summary>
        /// Asks the VISA wrapper to list connected resources. It needs InstantiateNiVisa to have
        /// succeeded; otherwise the null reference is caught and reported through pException.
        /// </summary>
        public static void DetectInstruments()
        {
            try
            {
                g_NiVisaInst.GetConnectedResources();
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex);
            }
        }

        //the session needs to be opened before sending messages
        public static void OpenSessionWithInst()
        {
            // Starts as fail, so only a success reply from OpenSession marks the session open.
            clsNiVisaInst.E_SessionStatus porNiVisaInst = clsNiVisaInst.E_SessionStatus.fail;
            try
            {
                // An existing session is closed before anything else, so even a rejected selection
                // leaves no session open. A close error aborts without touching the open or setup
                // flags.
                if (g_SessionOpen)
                {
                    g_NiVisaInst.CloseSession();
                    g_SessionOpen = false;
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex);
                return;
            }
            try
            {
                // Each early return raises open-required and setup-required. The 2230 keeps its
                // setup flag in pInstChannels, so every path routes the flag by g_Series.
                if ((g_ResList == null) || (g_ResList.Count == 0))
                {
                    uUtility.ShowInfoMessage("There are no supported instruments connected to the computer.", "Open Instrument Connection");
                    Set_OpenRequired(true);
                    if (g_Series == E_Series.ps_2230)
                    {
                        pInstChannels.Set_SetupRequired(true);
                    }
                    else
                    {
                        Set_SetupRequired(true);
                    }
                    return;
                }
                // g_Resource is -1 when SetIni_Resource found no resources.
                if (g_Resource < 0)
                {
                    uUtility.ShowInfoMessage("An instrument has not been selected.", "Open Instrument Connection");
                    Set_OpenRequired(true);
                    if (g_Series == E_Series.ps_2230)
                    {
                        pInstChannels.Set_SetupRequired(true);
                    }
                    else
                    {
                        Set_SetupRequired(true);
                    }
                    return;
                }
                // Index past the end, for example 3 with a two-entry list.
                if (g_Resource >= g_ResList.Count)
                {
                    uUtility.ShowInfoMessage("Please select an instrument.", "Open Instrument Connection");
                    Set_OpenRequired(true);
                    if (g_Series == E_Series.ps_2230)
                    {
                        pInstChannels.Set_SetupRequired(true);
                    }
                    else
                    {
                        Set_SetupRequired(true);
                    }
                    return;
                }
                // Only success and fail are handled below; any other status reaches neither branch
                // and leaves the flags as they were.
                porNiVisaInst = g_NiVisaInst.OpenSession(ref g_ResList, g_Resource);
                if (porNiVisaInst == clsNiVisaInst.E_SessionStatus.success)
                {
                    g_SessionOpen = true;
                    Set_OpenRequired(false);
                    // A freshly opened session still needs setup before commands, so
                    // setup-required is raised even on success.
                    if (g_Series == E_Series.ps_2230)
                    {
                        pInstChannels.Set_SetupRequired(true);
                    }
                    else
                    {
                        Set_SetupRequired(true);
                    }
                }
                else if (porNiVisaInst == clsNiVisaInst.E_SessionStatus.fail)
                {
                    uUtility.ShowExclamMessage("A connection to the instrument could not be opened due to an unknown issue.", "", "Open Instrument Connection", true);
                    g_SessionOpen = false;
                    Set_OpenRequired(true);
                    if (g_Series == E_Series.ps_2230)
                    {
                        pInstChannels.Set_SetupRequired(true);
                    }
                    else
                    {
                        Set_SetupRequired(true);
                    }
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex);
                g_SessionOpen = false;
                Set_OpenRequired(true);
                if (g_Series == E_Series.ps_2230)
                {
                    pInstChannels.Set_SetupRequired(true);
                }
                else
                {
                    Set_SetupRequired(true);
                }
            }
        }

        /// <summary>
        /// Maps each model to its command family and records whether interlock reads apply. A value
        /// outside the enum matches no case and leaves g_Series and g_InterlockSupported unchanged.
        /// </summary>
        private static void determineSeriesFromModel()
        {
            try
            {
                switch (g_Model)
                {
                    case (E_Model._2230):
                        g_Series = E_Series.ps_2230;
                        g_InterlockSupported = false; //not relevant to this instrument
                        break;
                    case (E_Model._2280):
                        g_Series = E_Series.ps_2280S;
                        g_InterlockSupported = false; //not relevant to this instrument
                        break;
                    case (E_Model._2400):
                    case (E_Model._2401):
                    case (E_Model._2410):
                    case (E_Model._2420):
                    case (E_Model._2440):
                        g_Series = E_Series.smu_2400_std;
                        g_InterlockSupported = true;
                        break;
                    case (E_Model._2450):
                    case (E_Model._2460):
                    case (E_Model._2461):
                    case (E_Model._2470):
                        g_Series = E_Series.smu_2400_graph;
                        g_InterlockSupported = true;
                        break;
                    case (E_Model._2601):
                    case (E_Model._2602):
                    case (E_Model._2604):
                    case (E_Model._2611):
                    case (E_Model._2612):
                    case (E_Model._2614):
                    case (E_Model._2634):
                    case (E_Model._2635):
                    case (E_Model._2636):
                    case (E_Model._2657):
                        g_Series = E_Series.smu_2600;
                        g_InterlockSupported = true;
                        break;
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex);
            }
        }

        /// <summary>
        /// Defines the tsp function scrRead that addReadMeasurement later calls. The sequence is
        /// delete (2400 graph only), loadscript, body, endscript, each sent separately and in that
        /// order. The sequence stops at the first result other than success. readMeas on tsp
        /// instruments calls scrRead(), so this has to be loaded first.
        /// </summary>
        public static E_CmdReturn LoadScriptRead()
        {
            E_CmdReturn porCmdReturn = E_CmdReturn.success;
            try
            {
                if (g_Series == E_Series.smu_2400_graph)
                {
                    porCmdReturn = SendInstCommand(E_Command.scrReadDel);
                    if (porCmdReturn != E_CmdReturn.success)
                    {
                        return porCmdReturn;
                    }
                }
                // loadscript opens a block on the instrument that stays open until scrEnd sends
                // endscript, so the body must come between them.
                porCmdReturn = SendInstCommand(E_Command.scrReadLoad);
                if (porCmdReturn != E_CmdReturn.success)
                {
                    return porCmdReturn;
                }
                porCmdReturn = SendInstCommand(E_Command.scrReadCmds);
                if (porCmdReturn != E_CmdReturn.success)
                {
                    return porCmdReturn;
                }
                porCmdReturn = SendInstCommand(E_Command.scrEnd);
                if (porCmdReturn != E_CmdReturn.success)
                {
                    return porCmdReturn;
                }
                return E_CmdReturn.success;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex);
                return E_CmdReturn.unknownErr;
            }
        }

        /// <summary>
        /// Same sequence for scrPulse, always deleting the previous script first. addScriptPulse
        /// writes the current levels, pulse count and timing into the text, so the script has to be
        /// reloaded after any of them change; scrPulseStart then runs it.
        /// </summary>
        public static E_CmdReturn LoadScriptPulse()
        {
            E_CmdReturn porCmdReturn = E_CmdReturn.success;
            try
            {
                porCmdReturn = SendInstCommand(E_Command.scrPulseDel);
                if (porCmdReturn != E_CmdReturn.success)
                {
                    return porCmdReturn;
                }
                porCmdReturn = SendInstCommand(E_Command.scrPulseLoad);
                if (porCmdReturn != E_CmdReturn.success)
                {
                    return porCmdReturn;
                }
                porCmdReturn = SendInstCommand(E_Command.scrPulseCmds);
                if (porCmdReturn != E_CmdReturn.success)
                {
                    return porCmdReturn;
                }
                porCmdReturn = SendInstCommand(E_Command.scrEnd);
                if (porCmdReturn != E_CmdReturn.success)
                {
                    return porCmdReturn;
                }
                return E_CmdReturn.success;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex);
                return E_CmdReturn.unknownErr;
            }
        }

        /// <summary>
        /// Entry point for the non-2230 series. It checks the licence and the session, then sends
        /// the command. Only on success does it update the cached output level and state and
        /// refresh the form. ivCurve_ and ivVoltage_ matter only for the ivVoltage and readMeas
        /// paths.
        /// </summary>
        public static E_CmdReturn SendInstCommand(E_Command command_, bool ivCurve_ = false, double ivVoltage_ = 0.0)
        {
            E_CmdReturn porCmdReturn = E_CmdReturn.success;
            try
            {
                if (pLicense.g_Instrument == false)
                {
                    return E_CmdReturn.disabled;
                }
                // The message is shown here, so callers need not report a closed session
                // themselves.
                if (g_SessionOpen == false)
                {
                    uUtility.ShowExclamMessage("A connection to the instrument has not been opened.", "", "Send Instrument Command", true);
                    return E_CmdReturn.sessionClosed;
                }
                porCmdReturn = sendCommandString(command_, ivCurve_, ivVoltage_);
                // Busy and write errors alike clear g_SessionOpen here. After any failure the next
                // send returns sessionClosed until OpenSessionWithInst succeeds.
                if (porCmdReturn != E_CmdReturn.success)
                {
                    g_SessionOpen = false;
                    //the session has been lost so it needs to be opened again.
                }
                if (porCmdReturn == E_CmdReturn.success)
                {
                    switch (command_)
                    {
                        // Setup leaves the output off at zero in the chosen sourcing mode,
                        // matching the string sendCommandString built for it.
                        case E_Command.setup:
                            p_CommandInProgress = false;
                            switch (g_Sourcing)
                            {
                                case E_Sourcing.voltage:
                                    g_OutputLevel = E_OutputLevel.voltage0;
                                    break;
                                case E_Sourcing.current:
                                    g_OutputLevel = E_OutputLevel.current0;
                                    break;
                            }
                            g_OutputState = E_OutputState.stateOff;
                            break;
                        case E_Command.outputOff:
                            g_OutputState = E_OutputState.stateOff;
                            break;
                        case E_Command.outputOn:
                            g_OutputState = E_OutputState.stateOn;
                            break;
                        case E_Command.voltageHi:
                            g_OutputLevel = E_OutputLevel.voltageHi;
                            break;
                        case E_Command.voltageLow:
                            g_OutputLevel = E_OutputLevel.voltageLow;
                            break;
                        case E_Command.voltage0:
                            g_OutputLevel = E_OutputLevel.voltage0;
                            break;
                        case E_Command.ivVoltage:
                            g_OutputLevel = E_OutputLevel.ivVoltage;
                            break;
                        case E_Command.current:
                            g_OutputLevel = E_OutputLevel.current;
                            break;
                        case E_Command.current0:
                            g_OutputLevel = E_OutputLevel.current0;
                            break;
                        // Starting the pulse script is recorded as the high level.
                        case E_Command.scrPulseStart:
                            g_OutputLevel = E_OutputLevel.voltageHi;
                            break;
                    }
                    // The status refresh runs only on success and only while the form is loaded.
                    // Readings from readMeas arrive later through the background receive.
                    if (g_FLoaded)
                    {
                        g_Form.DisplayOutputTestStatus();
                    }
                }
                return porCmdReturn;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex);
                return E_CmdReturn.unknownErr;
            }
        }

        /// <summary>
        /// Builds one command string for command_ from the series-specific add* helpers and sends
        /// it. After a successful send it starts a background receive for readMeas, or reads the
        /// interlock reply inline. It returns busy if another command holds p_CommandInProgress.
        /// </summary>
        private static E_CmdReturn sendCommandString(E_Command command_, bool ivCurve_, double ivVoltage_)
        {
            E_CmdReturn porCmdReturn = E_CmdReturn.success;
            string porChan = "";
            string produced = "";
            byte[] arrCmd;
            bool toMeas = false;
            bool measBuffer = false;
            bool outputOffReturn = false;
            bool returnInterlock = false;
            try
            {
                // A reply still being read in the background is finished first. The wait keeps
                // the UI running, because the receive reports its errors through the UI thread.
                while (p_PendingReceive != null && !p_PendingReceive.IsCompleted)
                {
                    uUtility.DelayMs(1);
                }
                // Guard against a re-entrant send, for example a timer tick handled during the
                // wait above.
                if (p_CommandInProgress)
                {
                    return E_CmdReturn.busy;
                }
                p_CommandInProgress = true;
                // Computed before the switch, so every level and output command knows whether to
                // append a measurement.
                toMeas = checkIfToMeasure(command_);

                // Prefix for 2600 commands; builders for other series ignore it.
                if (g_Channel == E_Channel.chan_a)
                {
                    porChan = "smua";
                }
                else if (g_Channel == E_Channel.chan_b)
                {
                    porChan = "smub";
                }
                switch (command_)
                {
                    // The output goes off first, so the source function, levels and ranges change
                    // while the output is off. Then come the optional reset and the instrument
                    // options, the source function and a zero level, the ranges and off mode, the
                    // measurement options and limits, and finally one measurement.
                    case E_Command.setup:
                        produced += addTurnOutputOff(porChan);
                        if (pInstSettings.g_ResetDefaults)
                        {
                            produced += addResetDefaults();
                        }
                        produced += addSounds();
                        produced += addTerminals();
                        produced += addSlewRateAndContMeas();
                        produced += addBreakdownProtection();

                        // The source function is set before the zero level, so the level applies
                        // to the function just chosen.
                        produced += addSourcing(porChan);
                        if (g_Sourcing == E_Sourcing.voltage)
                        {
                            produced += addVoltageLevel(porChan, 0.0);
                        }
                        else if (g_Sourcing == E_Sourcing.current)
                        {
                            produced += addCurrentLevel(porChan, 0.0);
                        }
                        produced += addSourcingRange(porChan);
                        produced += addOutputOffMode(porChan);
                        produced += addHighCapacitanceMode(porChan);

                        // Buffers are emptied before the first measurement of the session's new
                        // setup.
                        produced += addClearReadingBuffers(porChan);
                        produced += addDisplaySettings(porChan);
                        produced += addMeasurementSettings();
                        produced += addNumberOfMeasurements(porChan);
                        produced += addSensingRangeAndLimit(porChan);
                        produced += addDisplayDigits(porChan);
                        produced += addNplc(porChan);
                        produced += addMeasurementAutoZero(porChan);
                        produced += addMeasure(porChan);
                        break;
                    // Each script step is a separate send; see LoadScriptRead and LoadScriptPulse
                    // for the order.
                    case E_Command.scrReadDel:
                        produced += "script.delete(\"scrRead\"); ";
                        break;
                    case E_Command.scrReadLoad:
                        produced += "loadscript scrRead; ";
                        break;
                    case E_Command.scrReadCmds:
                        produced += addScriptRead(porChan);
                        break;
                    case E_Command.scrPulseDel:
                        produced += "script.delete(\"scrPulse\"); ";
                        break;
                    case E_Command.scrPulseLoad:
                        produced += "loadscript scrPulse; ";
                        break;
                    case E_Command.scrPulseCmds:
                        produced += addScriptPulse(porChan, toMeas);
                        break;
                    case E_Command.scrPulseStart:
                        produced += "scrPulse(); ";
                        break;
                    case E_Command.scrEnd:
                        produced += "endscript; ";
                        break;
                    // The flag is cleared before addMeasure, so the 2400 standard series gets no
                    // :INIT here. With the high-impedance off mode no measurement is appended at
                    // all.
                    case E_Command.outputOff:
                        produced += addTurnOutputOff(porChan);
                        p_OutputOnCommandSent = false;
                        if (toMeas)
                        {
                            if (pInstSettings.g_OutputOffMode != pInstSettings.E_OutputOffMode.highImp)
                            {
                                produced += addMeasure(porChan);
                            }
                        }
                        break;
                    // The flag is set before addMeasure, so the 2400 standard series appends :INIT
                    // in this same string.
                    case E_Command.outputOn:
                        produced += addTurnOutputOn(porChan);
                        p_OutputOnCommandSent = true;
                        if (toMeas)
                        {
                            produced += addMeasure(porChan);
                        }
                        break;
                    // Level changes append a measurement only when the output is already on.
                    case E_Command.voltageHi:
                        produced += addVoltageLevel(porChan, g_VoltageHigh);
                        if (toMeas)
                        {
                            if (g_OutputState == E_OutputState.stateOn)
                            {
                                produced += addMeasure(porChan);
                            }
                        }
                        break;
                    case E_Command.voltageLow:
                        produced += addVoltageLevel(porChan, g_VoltageLow);
                        if (toMeas)
                        {
                            if (g_OutputState == E_OutputState.stateOn)
                            {
                                produced += addMeasure(porChan);
                            }
                        }
                        break;
                    case E_Command.voltage0:
                        produced += addVoltageLevel(porChan, 0.0);
                        if (toMeas)
                        {
                            if (g_OutputState == E_OutputState.stateOn)
                            {
                                produced += addMeasure(porChan);
                            }
                        }
                        break;
                    case E_Command.ivVoltage:
                        produced += addVoltageLevel(porChan, ivVoltage_);
                        //no measure here... the calling function is in the middle of a loop of one measure per voltage.
                        break;
                    case E_Command.current:
                        produced += addCurrentLevel(porChan, g_Current_mA);
                        if (toMeas)
                        {
                            if (g_OutputState == E_OutputState.stateOn)
                            {
                                produced += addMeasure(porChan);
                            }
                        }
                        break;
                    case E_Command.current0:
                        produced += addCurrentLevel(porChan, 0.0);
                        if (toMeas)
                        {
                            if (g_OutputState == E_OutputState.stateOn)
                            {
                                produced += addMeasure(porChan);
                            }
                        }
                        break;
                    // On the 2400 standard series, when the output was never switched on,
                    // addReadMeasurement sets outputOffReturn. Nothing is sent, and success is
                    // returned after clearing the busy flag.
                    case E_Command.readMeas:
                        produced += addReadMeasurement(ref measBuffer, ref outputOffReturn);
                        if (outputOffReturn)
                        {
                            p_CommandInProgress = false;
                            return E_CmdReturn.success;
                        }
                        break;
                    // returnInterlock is set only for series with an interlock query, so on the
                    // 2280S no reply is read back.
                    case E_Command.readInterlock:
                        produced += addReadInterlock(ref returnInterlock);
                        break;
                }
                
                //remove the delimiter from the end of the string
                if (produced.Length >= SEPARATOR.Length)
                {
                    if (produced.Substring(produced.Length - SEPARATOR.Length, SEPARATOR.Length) == SEPARATOR)
                    {
                        produced = produced.Substring(0, produced.Length - SEPARATOR.Length);
                    }
                }
                //
                arrCmd = Encoding.ASCII.GetBytes(produced);
                // On a send failure the busy flag is cleared and the result returned;
                // SendInstCommand then marks the session closed.
                porCmdReturn = g_NiVisaInst.SendBytes(ref arrCmd);
                if (porCmdReturn != E_CmdReturn.success)
                {
                    p_CommandInProgress = false;
                    return porCmdReturn;
                }
                // Only the read builders set measBuffer and returnInterlock, so other commands
                // finish without reading. The measurement read runs in the background and returns
                // at once, while the interlock read blocks until its reply is parsed.
                if (measBuffer)
                {
                    receiveMeasurement(ivCurve_);
                }
                else if (returnInterlock)
                {
                    receiveInterlock();
                }
                p_CommandInProgress = false;
                return E_CmdReturn.success;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex);
                p_CommandInProgress = false;
                return E_CmdReturn.unknownErr;
            }
        }

        /// <summary>
        /// Decides whether a measurement is appended to level and output commands. During a pLitUi
        /// test it measures in dc mode, and in pulse mode only when pulses are long enough or,
        /// outside the tsp graph and 2600 setups, on the first pulse of a cycle. During an output
        /// test it measures only on output on or off with timed reads enabled; otherwise always.
        /// Errors give false.
        /// </summary>
        private static bool checkIfToMeasure(E_Command command_)
        {
            bool chkIfToMeasure = false;
            double halfCyclePeriod_ms = 0.0;
            double pulsePeriod_ms = 0.0;
            try
            {
                if (pLitUi.g_TestInProgress)
                {
                    // This test is false only when lock-in reads are enabled, power is dc and the
                    // frequency is lockIn or cycleTime; in that case nothing is measured here.
                    if ((g_LockinTestReadEnable == false) || (pLitSetup.g_PowerMode == pLitSetup.E_PowerMode.pulse) ||
                        ((pLitSetup.g_CycleFrequency != pLitSetup.E_CycleFreq.lockIn) && (pLitSetup.g_CycleFrequency != pLitSetup.E_CycleFreq.cycleTime)))
                    {
                        if (pLitSetup.g_PowerMode == pLitSetup.E_PowerMode.pulse)
                        {
                            if (pLitSetup.g_CycleFrequency == pLitSetup.E_CycleFreq.cycleTime)
                            {
                                // Half a cycle in ms: a 2 s cycle time gives 1000 ms.
                                halfCyclePeriod_ms = 500 * pLitSetup.g_CycleTimeSec;
                            }
                            else
                            {
                                // Half a cycle from the bin count and frame rate: 60 bins at 30
                                // frames per second gives 500 × 60 / 30 = 1000 ms.
                                halfCyclePeriod_ms = (double)(500 * pLitUi.g_NumBinsInCycle) / (double)(uCal.g_FrameRate);
                            }
                            // Per-pulse period: 1000 ms over 10 pulses gives 100 ms, which passes
                            // the 20 ms minimum, while 100 pulses give 10 ms and fail it.
                            pulsePeriod_ms = halfCyclePeriod_ms / pLitSetup.g_NumPulses;
                            // For the 2400 graph and 2600 series on tsp, the 20 ms minimum alone
                            // decides.
                            if (((g_Series == E_Series.smu_2400_graph) || (g_Series == E_Series.smu_2600)) && (g_Protocol == E_Protocol.tsp))
                            {
                                if (pulsePeriod_ms >= MEAS_PULSE_CYCLE_MS_MIN)
                                {
                                    chkIfToMeasure = true;
                                }
                                else
                                {
                                    //do not measure because the cycle pulses are too short to allow full measurements
                                }
                            }
                            else
                            {
                                //if measured on every pulse, the measurement would be scaling different
                                //when pulsing because each pulse seems to acquire fewer readings as the pulsing gets faster
                                //(Pearson correlation investigation). For easier data processing, measure pulses only on the
                                //first cycle for each run to ensure consistent measurements across the entire run. This does
                                //result in a much slower run, however there is not much that can be done about it.
                                if (pLitUi.g_FirstPulseInCycle || (pulsePeriod_ms >= MEAS_PULSE_CYCLE_MS_MIN))
                                {
                                    chkIfToMeasure = true;
                                }
                                else
                                {
                                    //do not measure because the cycle pulses are too short to allow full measurements
                                }
                            }
                        }
                        else //dc
                        {
                            chkIfToMeasure = true;
                        }
                    }
                }
                else if (g_OutputTestInProgress)
                {
                    //it is ok to always measure during the output test, your just gonna display it anyway
                    if (g_TimedReadEnable)
                    {
                        // During an output test only output on and off measure; level changes do
                        // not.
                        if ((command_ == E_Command.outputOn) || (command_ == E_Command.outputOff))
                        {
                            chkIfToMeasure = true;
                        }
                    }
                }
                else
                {
                    // Outside any test every command may measure.
                    chkIfToMeasure = true;
                }
                return chkIfToMeasure;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex);
                return false;
            }
        }

        /// <summary>
        /// 2230 counterpart of SendInstCommand, with the same licence and session checks. On
        /// success it copies the new output state and level into pInstChannels for each channel
        /// that channels_ covers, skipping disabled channels. It then refreshes the channel form.
        /// </summary>
        public static E_CmdReturn SendInstCommand_2230(pInstChannels.E_ChanCommand command_, pInstChannels.E_Channels channels_)
        {
            E_CmdReturn porCmdReturn = E_CmdReturn.success;
            pInstChannels.E_ChanOutputLevel newChanOutLevel = pInstChannels.E_ChanOutputLevel.voltage0;
            E_OutputState newChanOutState = E_OutputState.stateOff;
            bool updateChanOutLevel = false;
            bool updateChanOutState = false;
            try
            {
                if (pLicense.g_Instrument == false)
                {
                    return E_CmdReturn.disabled;
                }
                if (g_SessionOpen == false)
                {
                    uUtility.ShowExclamMessage("A connection to the instrument has not been opened.", "", "Send Instrument Command", true);
                    return E_CmdReturn.sessionClosed;
                }
                porCmdReturn = sendCommandString_2230(command_, channels_);
                if (porCmdReturn != E_CmdReturn.success)
                {
                    g_SessionOpen = false;
                    //the session has been lost so it needs to be opened again.
                }
                if (porCmdReturn == E_CmdReturn.success)
                {
                    // Chooses which of state and level to update; commands not listed, such as
                    // readMeas, change neither.
                    switch (command_)
                    {
                        case pInstChannels.E_ChanCommand.setup:
                            p_CommandInProgress = false;
                            newChanOutLevel = pInstChannels.E_ChanOutputLevel.voltage0;
                            updateChanOutLevel = true;
                            newChanOutState = E_OutputState.stateOff;
                            updateChanOutState = true;
                            break;
                        case pInstChannels.E_ChanCommand.outputOff:
                            newChanOutState = E_OutputState.stateOff;
                            updateChanOutState = true;
                            break;
                        case pInstChannels.E_ChanCommand.outputOn:
                            newChanOutState = E_OutputState.stateOn;
                            updateChanOutState = true;
                            break;
                        case pInstChannels.E_ChanCommand.voltageLevel:
                            newChanOutLevel = pInstChannels.E_ChanOutputLevel.voltageLevel;
                            updateChanOutLevel = true;
                            break;
                        case pInstChannels.E_ChanCommand.voltage0:
                            newChanOutLevel = pInstChannels.E_ChanOutputLevel.voltage0;
                            updateChanOutLevel = true;
                            break;
                    }
                    switch (channels_)
                    {
                        // Single-channel selectors change only that channel, and only if it is
                        // enabled.
                        case pInstChannels.E_Channels.ch0:
                            if (pInstChannels.g_ChanEnable[0])
                            {
                                if (updateChanOutState)
                                {
                                    pInstChannels.g_OutputState[0] = newChanOutState;
                                }
                                if (updateChanOutLevel)
                                {
                                    pInstChannels.g_OutputLevel[0] = newChanOutLevel;
                                }
                            }
                            break;
                        case pInstChannels.E_Channels.ch1:
                            if (pInstChannels.g_ChanEnable[1])
                            {
                                if (updateChanOutState)
                                {
                                    pInstChannels.g_OutputState[1] = newChanOutState;
                                }
                                if (updateChanOutLevel)
                                {
                                    pInstChannels.g_OutputLevel[1] = newChanOutLevel;
                                }
                            }
                            break;
                        case pInstChannels.E_Channels.ch2:
                            if (pInstChannels.g_ChanEnable[2])
                            {
                                if (updateChanOutState)
                                {
                                    pInstChannels.g_OutputState[2] = newChanOutState;
                                }
                                if (updateChanOutLevel)
                                {
                                    pInstChannels.g_OutputLevel[2] = newChanOutLevel;
                                }
                            }
                            break;
                        // enabled covers every enabled channel, while enabledNotCycled and
                        // enabledCycled split them by g_ChanCycle. For example, with channels 0
                        // and 2 enabled and only 2 cycled, enabledCycled updates channel 2 only.
                        case pInstChannels.E_Channels.enabled:
                            if (pInstChannels.g_ChanEnable[0] & updateChanOutState)
                            {
                                pInstChannels.g_OutputState[0] = newChanOutState;
                            }
                            if (pInstChannels.g_ChanEnable[1] & updateChanOutState)
                            {
                                pInstChannels.g_OutputState[1] = newChanOutState;
                            }
                            if (pInstChannels.g_ChanEnable[2] & updateChanOutState)
                            {
                                pInstChannels.g_OutputState[2] = newChanOutState;
                            }
                            if (pInstChannels.g_ChanEnable[0] & updateChanOutLevel)
                            {
                                pInstChannels.g_OutputLevel[0] = newChanOutLevel;
                            }
                            if (pInstChannels.g_ChanEnable[1] & updateChanOutLevel)
                            {
                                pInstChannels.g_OutputLevel[1] = newChanOutLevel;
                            }
                            if (pInstChannels.g_ChanEnable[2] & updateChanOutLevel)
                            {
                                pInstChannels.g_OutputLevel[2] = newChanOutLevel;
                            }
                            break;
                        case pInstChannels.E_Channels.enabledNotCycled:
                            if ((pInstChannels.g_ChanEnable[0] == true) && (pInstChannels.g_ChanCycle[0] == false))
                            {
                                if (updateChanOutState)
                                {
                                    pInstChannels.g_OutputState[0] = newChanOutState;
                                }
                                if (updateChanOutLevel)
                                {
                                    pInstChannels.g_OutputLevel[0] = newChanOutLevel;
                                }
                            }
                            if ((pInstChannels.g_ChanEnable[1] == true) && (pInstChannels.g_ChanCycle[1] == false))
                            {
                                if (updateChanOutState)
                                {
                                    pInstChannels.g_OutputState[1] = newChanOutState;
                                }
                                if (updateChanOutLevel)
                                {
                                    pInstChannels.g_OutputLevel[1] = newChanOutLevel;
                                }
                            }
                            if ((pInstChannels.g_ChanEnable[2] == true) && (pInstChannels.g_ChanCycle[2] == false))
                            {
                                if (updateChanOutState)
                                {
                                    pInstChannels.g_OutputState[2] = newChanOutState;
                                }
                                if (updateChanOutLevel)
                                {
                                    pInstChannels.g_OutputLevel[2] = newChanOutLevel;
                                }
                            }
                            break;
                        case pInstChannels.E_Channels.enabledCycled:
                            if ((pInstChannels.g_ChanEnable[0] == true) && (pInstChannels.g_ChanCycle[0] == true))
                            {
                                if (updateChanOutState)
                                {
                                    pInstChannels.g_OutputState[0] = newChanOutState;
                                }
                                if (updateChanOutLevel)
                                {
                                    pInstChannels.g_OutputLevel[0] = newChanOutLevel;
                                }
                            }
                            if ((pInstChannels.g_ChanEnable[1] == true) && (pInstChannels.g_ChanCycle[1] == true))
                            {
                                if (updateChanOutState)
                                {
                                    pInstChannels.g_OutputState[1] = newChanOutState;
                                }
                                if (updateChanOutLevel)
                                {
                                    pInstChannels.g_OutputLevel[1] = newChanOutLevel;
                                }
                            }
                            if ((pInstChannels.g_ChanEnable[2] == true) && (pInstChannels.g_ChanCycle[2] == true))
                            {
                                if (updateChanOutState)
                                {
                                    pInstChannels.g_OutputState[2] = newChanOutState;
                                }
                                if (updateChanOutLevel)
                                {
                                    pInstChannels.g_OutputLevel[2] = newChanOutLevel;
                                }
                            }
                            break;
                    }
                    if (pInstChannels.g_FLoaded)
                    {
                        pInstChannels.g_Form.DisplayOutputTestStatus();
                    }
                }
                return porCmdReturn;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex);
                return E_CmdReturn.unknownErr;
            }
        }

        /// <summary>
        /// Like sendCommandString but for the 2230. It builds per-channel SCPI text, appends a
        /// measurement to every output and level command, and starts the background receive only
        /// for readMeas. It uses the same busy flag and pending-receive wait as the single-channel
        /// path.
        /// </summary>
        private static E_CmdReturn sendCommandString_2230(pInstChannels.E_ChanCommand command_, pInstChannels.E_Channels channels_)
        {
            E_CmdReturn porCmdReturn = E_CmdReturn.success;
            string produced = "";
            byte[] arrCmd;
            bool measBuffer = false;
            try
            {
                while (p_PendingReceive != null && !p_PendingReceive.IsCompleted)
                {
                    uUtility.DelayMs(1);
                }
                if (p_CommandInProgress)
                {
                    return E_CmdReturn.busy;
                }
                p_CommandInProgress = true;
                checkIfToMeasure_2230(command_);
                switch (command_)
                {
                    // Setup turns the selected outputs off first, optionally resets, and takes
                    // remote control. It then sets each channel's enable, followed by zero volts
                    // and the current limits for the selected channels.
                    case pInstChannels.E_ChanCommand.setup:
                        produced += addTurnOutputOff_2230(channels_);
                        if (pInstSettings.g_ResetDefaults)
                        {
                            produced += addResetDefaults();
                        }
                        produced += addRemoteControl_2230();
                        produced += addChannelsEnable_2230();
                        produced += addVoltageLevel_2230(channels_, pInstChannels.E_ChanOutputLevel.voltage0);
                        produced += addCurrentLimit_2230(channels_);
                        break;
                    case pInstChannels.E_ChanCommand.outputOff:
                        produced += addTurnOutputOff_2230(channels_);
                        p_OutputOnCommandSent = false;
                        // The 2230 measures all channels after every output and level change.
                        produced += addMeasure_2230();
                        break;
                    case pInstChannels.E_ChanCommand.outputOn:
                        produced += addTurnOutputOn_2230(channels_);
                        p_OutputOnCommandSent = true;
                        produced += addMeasure_2230();
                        break;
                    case pInstChannels.E_ChanCommand.voltageLevel:
                        produced += addVoltageLevel_2230(channels_, pInstChannels.E_ChanOutputLevel.voltageLevel);
                        produced += addMeasure_2230();
                        break;
                    case pInstChannels.E_ChanCommand.voltage0:
                        produced += addVoltageLevel_2230(channels_, pInstChannels.E_ChanOutputLevel.voltage0);
                        produced += addMeasure_2230();
                        break;
                    case pInstChannels.E_ChanCommand.readMeas:
                        produced += addReadMeasurement_2230(ref measBuffer);
                        break;
                }
                //remove the delimiter from the end of the string
                if (produced.Length >= SEPARATOR.Length)
                {
                    if (produced.Substring(produced.Length - SEPARATOR.Length, SEPARATOR.Length) == SEPARATOR)
                    {
                        produced = produced.Substring(0, produced.Length - SEPARATOR.Length);
                    }
                }
                //
                arrCmd = Encoding.ASCII.GetBytes(produced);
                porCmdReturn = g_NiVisaInst.SendBytes(ref arrCmd);
                if (porCmdReturn != E_CmdReturn.success)
                {
                    p_CommandInProgress = false;
                    return porCmdReturn;
                }
                if (measBuffer == true)
                {
                    receiveMeasurement_2230();
                }
                p_CommandInProgress = false;
                return E_CmdReturn.success;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex);
                p_CommandInProgress = false;
                return E_CmdReturn.unknownErr;
            }
        }

        /// <summary>
        /// Same decision as checkIfToMeasure for the 2230, without the tsp branch. In pulse mode it
        /// measures on the first pulse of a cycle or when pulses last at least 20 ms. An output
        /// test on any of the three channels counts as an output test.
        /// </summary>
        private static bool checkIfToMeasure_2230(pInstChannels.E_ChanCommand command_)
        {
            bool chkIfToMeasure = false;
            double halfCyclePeriod_ms = 0.0;
            double pulsePeriod_ms = 0.0;
            try
            {
                if (pLitUi.g_TestInProgress)
                {
                    if ((g_LockinTestReadEnable == false) || (pLitSetup.g_PowerMode == pLitSetup.E_PowerMode.pulse) ||
                        ((pLitSetup.g_CycleFrequency != pLitSetup.E_CycleFreq.lockIn) && (pLitSetup.g_CycleFrequency != pLitSetup.E_CycleFreq.cycleTime)))
                    {
                        if (pLitSetup.g_PowerMode == pLitSetup.E_PowerMode.pulse)
                        {
                            if (pLitSetup.g_CycleFrequency == pLitSetup.E_CycleFreq.cycleTime)
                            {
                                halfCyclePeriod_ms = 500 * pLitSetup.g_CycleTimeSec;
                            }
                            else
                            {
                                halfCyclePeriod_ms = (double)(500 * pLitUi.g_NumBinsInCycle) / (double)(uCal.g_FrameRate);
                            }
                            pulsePeriod_ms = halfCyclePeriod_ms / pLitSetup.g_NumPulses;
                            //if measured on every pulse, the measurement would be scaling different
                            //when pulsing because each pulse seems to acquire fewer readings as the pulsing gets faster
                            //(Pearson correlation investigation). For easier data processing, measure pulses only on the
                            //first cycle for each run to ensure consistent measurements across the entire run. This does
                            //result in a much slower run, however there is not much that can be done about it.
                            if (pLitUi.g_FirstPulseInCycle || (pulsePeriod_ms >= MEAS_PULSE_CYCLE_MS_MIN))
                            {
                                chkIfToMeasure = true;
                            }
                            else
                            {
                                //do not measure because the cycle pulses are too short to allow full measurements
                            }
                        }
                        else //dc
                        {
                            chkIfToMeasure = true;
                        }
                    }
                }
                else if ((pInstChannels.g_OutputTestInProgress[0] == true) || (pInstChannels.g_OutputTestInProgress[1] == true) || (pInstChannels.g_OutputTestInProgress[2] == true))
                {
                    //it is ok to always measure during the output test, your just gonna display it anyway
                    if (g_TimedReadEnable)
                    {
                        if ((command_ == pInstChannels.E_ChanCommand.outputOn) || (command_ == pInstChannels.E_ChanCommand.outputOff))
                        {
                            chkIfToMeasure = true;
                        }
                    }
                }
                else
                {
                    chkIfToMeasure = true;
                }
                return chkIfToMeasure;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex);
                return false;
            }
        }

        /// <summary>
        /// Puts the 2230 under remote control; sent only during setup.
        /// </summary>
        private static string addRemoteControl_2230()
        {
            //enable remote control on display
            try
            {
                return ":SYST:REM; ";
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex);
                return "";
            }

        }

        /// <summary>
        /// Selects CH1 to CH3 in turn and enables or disables each output from g_ChanEnable[0..2].
        /// Channel index 0 is instrument channel CH1, and so on.
        /// </summary>
        private static string addChannelsEnable_2230()
        {
            string porString = "";
            try
            {
                porString += ":INST CH1; ";
                if (pInstChannels.g_ChanEnable[0])
                {
                    porString += ":OUTP:ENAB 1; ";
                }
                else
                {
                    porString += ":OUTP:ENAB 0; ";
                }
                porString += ":INST CH2; ";
                if (pInstChannels.g_ChanEnable[1])
                {
                    porString += ":OUTP:ENAB 1; ";
                }
                else
                {
                    porString += ":OUTP:ENAB 0; ";
                }
                porString += ":INST CH3; ";
                if (pInstChannels.g_ChanEnable[2])
                {
                    porString += ":OUTP:ENAB 1; ";
                }
                else
                {
                    porString += ":OUTP:ENAB 0; ";
                }

                return porString;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex);
                return "";
            }
        }


        /// <summary>
        /// Output-off text by series; the 2230 has its own builder and gets an empty string here.
        /// </summary>
        private static string addTurnOutputOff(string strChan_)
        {
            string strTurnOutputOff = "";
            try
            {
                switch (g_Series)
                {
                    case E_Series.ps_2280S:
                        strTurnOutputOff = ":OUTP OFF; ";
                        break;
                    case E_Series.smu_2400_std:
                        strTurnOutputOff = ":OUTP OFF; ";
                        break;
                    case E_Series.smu_2400_graph:
                        if (g_Protocol == E_Protocol.scpi)
                        {
                            strTurnOutputOff = ":OUTP OFF; ";
                        }
                        else if (g_Protocol == E_Protocol.tsp)
                        {
                            strTurnOutputOff = "smu.source.output = smu.OFF; ";
                        }
                        break;
                    case E_Series.smu_2600:
                        strTurnOutputOff = strChan_ + ".source.output = " + strChan_ + ".OUTPUT_OFF; ";
                        break;
                }
                return strTurnOutputOff;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex);
                return "";
            }
        }

        /// <summary>
        /// Turns off the outputs that channels_ selects. all2230ChanCycled is true when no enabled
        /// channel is uncycled, and all2230ChanNotCycled when no enabled channel is cycled. In
        /// either case the group equals every enabled channel and one global :OUTP OFF is used.
        /// Otherwise each matching channel is selected and switched off; with channel 0 cycled and
        /// channel 1 uncycled, enabledCycled gives ":INST CH1; :CHAN:OUTP OFF; ".
        /// </summary>
        private static string addTurnOutputOff_2230(pInstChannels.E_Channels channels_)
        {
            string strTurnOutputOff = "";
            bool all2230ChanCycled = false;
            bool all2230ChanNotCycled = false;
            try
            {
                all2230ChanCycled = !(((pInstChannels.g_ChanEnable[0] == true) && (pInstChannels.g_ChanCycle[0] == false)) ||
                                      ((pInstChannels.g_ChanEnable[1] == true) && (pInstChannels.g_ChanCycle[1] == false)) ||
                                      ((pInstChannels.g_ChanEnable[2] == true) && (pInstChannels.g_ChanCycle[2] == false)));

                all2230ChanNotCycled = !(((pInstChannels.g_ChanEnable[0] == true) && (pInstChannels.g_ChanCycle[0] == true)) ||
                                         ((pInstChannels.g_ChanEnable[1] == true) && (pInstChannels.g_ChanCycle[1] == true)) ||
                                         ((pInstChannels.g_ChanEnable[2] == true) && (pInstChannels.g_ChanCycle[2] == true)));

                // With no channel enabled the result is empty.
                if (pInstChannels.g_ChanEnable[0] || pInstChannels.g_ChanEnable[1] || pInstChannels.g_ChanEnable[2])
                {
                    switch (channels_)
                    {
                        case pInstChannels.E_Channels.ch0:
                            if (pInstChannels.g_ChanEnable[0])
                            {
                                strTurnOutputOff += ":INST CH1; ";
                                strTurnOutputOff += ":CHAN:OUTP OFF; ";
                            }
                            break;
                        case pInstChannels.E_Channels.ch1:
                            if (pInstChannels.g_ChanEnable[1])
                            {
                                strTurnOutputOff += ":INST CH2; ";
                                strTurnOutputOff += ":CHAN:OUTP OFF; ";
                            }
                            break;
                        case pInstChannels.E_Channels.ch2:
                            if (pInstChannels.g_ChanEnable[2])
                            {
                                strTurnOutputOff += ":INST CH3; ";
                                strTurnOutputOff += ":CHAN:OUTP OFF; ";
                            }
                            break;
                        case pInstChannels.E_Channels.enabled:
                            // All enabled channels: one global off.
                            strTurnOutputOff = ":OUTP OFF; ";
                            break;
                        case pInstChannels.E_Channels.enabledNotCycled:
                            if (all2230ChanNotCycled)
                            {
                                strTurnOutputOff = ":OUTP OFF; ";
                            }
                            else
                            {
                                if ((pInstChannels.g_ChanEnable[0] == true) && (pInstChannels.g_ChanCycle[0] == false))
                                {
                                    strTurnOutputOff += ":INST CH1; ";
                                    strTurnOutputOff += ":CHAN:OUTP OFF; ";
                                }
                                if ((pInstChannels.g_ChanEnable[1] == true) && (pInstChannels.g_ChanCycle[1] == false))
                                {
                                    strTurnOutputOff += ":INST CH2; ";
                                    strTurnOutputOff += ":CHAN:OUTP OFF; ";
                                }
                                if ((pInstChannels.g_ChanEnable[2] == true) && (pInstChannels.g_ChanCycle[2] == false))
                                {
                                    strTurnOutputOff += ":INST CH3; ";
                                    strTurnOutputOff += ":CHAN:OUTP OFF; ";
                                }
                            }
                            break;
                        case pInstChannels.E_Channels.enabledCycled:
                            if (all2230ChanCycled)
                            {
                                strTurnOutputOff = ":OUTP OFF; ";
                            }
                            else
                            {
                                if ((pInstChannels.g_ChanEnable[0] == true) && (pInstChannels.g_ChanCycle[0] == true))
                                {
                                    strTurnOutputOff += ":INST CH1; ";
                                    strTurnOutputOff += ":CHAN:OUTP OFF; ";
                                }
                                if ((pInstChannels.g_ChanEnable[1] == true) && (pInstChannels.g_ChanCycle[1] == true))
                                {
                                    strTurnOutputOff += ":INST CH2; ";
                                    strTurnOutputOff += ":CHAN:OUTP OFF; ";
                                }
                                if ((pInstChannels.g_ChanEnable[2] == true) && (pInstChannels.g_ChanCycle[2] == true))
                                {
                                    strTurnOutputOff += ":INST CH3; ";
                                    strTurnOutputOff += ":CHAN:OUTP OFF; ";
                                }
                            }
                            break;
                    }
                }
                return strTurnOutputOff;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex);
                return "";
            }
        }

        /// <summary>
        /// *RST for SCPI series, reset() for tsp; added only when pInstSettings.g_ResetDefaults is
        /// set.
        /// </summary>
        private static string addResetDefaults()
        {
            string strResetDefaults = "";
            try
            {
                switch (g_Series)
                {
                    case E_Series.ps_2230:
                        strResetDefaults = "*RST; ";
                        break;
                    case E_Series.ps_2280S:
                        strResetDefaults = "*RST; ";
                        break;
                    case E_Series.smu_2400_std:
                        strResetDefaults = "*RST; ";
                        break;
                    case E_Series.smu_2400_graph:
                        if (g_Protocol == E_Protocol.scpi)
                        {
                            strResetDefaults = "*RST; ";
                        }
                        else if (g_Protocol == E_Protocol.tsp)
                        {
                            strResetDefaults = "reset(); ";
                        }
                        break;
                    case E_Series.smu_2600:
                        strResetDefaults = "reset(); ";
                        break;
                }
                return strResetDefaults;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex);
                return "";
            }
        }

        /// <summary>
        /// Beeper settings. The 2280S sets key click and error beep; the 2400 standard and the 2600
        /// set only the beeper from g_KeyPressSound; the 2400 graph series gets nothing.
        /// </summary>
        private static string addSounds()
        {
            string strSounds = "";
            try
            {
                switch (g_Series)
                {
                    case E_Series.ps_2280S:
                        if (pInstSettings.g_KeyPressSound)
                        {
                            strSounds = ":SYST:KCL ON; ";
                        }
                        else
                        {
                            strSounds = ":SYST:KCL OFF; ";
                        }
                        if (pInstSettings.g_EventErrorSound)
                        {
                            strSounds += ":SYST:BEEP:ERR ON; ";
                        }
                        else
                        {
                            strSounds += ":SYST:BEEP:ERR OFF; ";
                        }
                        break;
                    case E_Series.smu_2400_std:
                        if (pInstSettings.g_KeyPressSound)
                        {
                            strSounds = ":SYST:BEEP:STAT ON; ";
                        }
                        else
                        {
                            strSounds = ":SYST:BEEP:STAT OFF; ";
                        }
                        break;
                    case E_Series.smu_2600:
                        if (pInstSettings.g_KeyPressSound)
                        {
                            strSounds = "beeper.enable = beeper.ON; ";
                        }
                        else
                        {
                            strSounds = "beeper.enable = beeper.OFF; ";
                        }
                        break;
                }
                return strSounds;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex);
                return "";
            }
        }

        /// <summary>
        /// Front or rear terminals for the 2400 series; empty for the 2280S and 2600.
        /// </summary>
        private static string addTerminals()
        {
            string strTerminals = "";
            try
            {
                switch (g_Series)
                {
                    case E_Series.smu_2400_std:
                        if (pInstSettings.g_Terminals == pInstSettings.E_Terminals.front)
                        {
                            strTerminals = ":ROUT:TERM FRON; ";
                        }
                        else if (pInstSettings.g_Terminals == pInstSettings.E_Terminals.rear)
                        {
                            strTerminals = ":ROUT:TERM REAR; ";
                        }
                        break;
                    case E_Series.smu_2400_graph:
                        if (g_Protocol == E_Protocol.scpi)
                        {
                            if (pInstSettings.g_Terminals == pInstSettings.E_Terminals.front)
                            {
                                strTerminals = ":ROUT:TERM FRON; ";
                            }
                            else if (pInstSettings.g_Terminals == pInstSettings.E_Terminals.rear)
                            {
                                strTerminals = ":ROUT:TERM REAR; ";
                            }
                        }
                        else if (g_Protocol == E_Protocol.tsp)
                        {
                            if (pInstSettings.g_Terminals == pInstSettings.E_Terminals.front)
                            {
                                strTerminals = "smu.terminals = smu.TERMINALS_FRONT; ";
                            }
                            else if (pInstSettings.g_Terminals == pInstSettings.E_Terminals.rear)
                            {
                                strTerminals = "smu.terminals = smu.TERMINALS_REAR; ";
                            }
                        }
                        break;
                    case E_Series.ps_2280S:
                        break;
                    case E_Series.smu_2600:
                        break;
                }
                return strTerminals;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex);
                return "";
            }
        }

        /// <summary>
        /// 2280S only: rise and fall slew are set to the constant, and continuous measurement is
        /// turned on, so later reads fetch the latest reading.
        /// </summary>
        private static string addSlewRateAndContMeas()
        {
            string strSlewRateAndContMeas = "";
            string strSlewRate = "";
            try
            {
                switch (g_Series)
                {
                    case E_Series.ps_2280S:
                        //setup call only!! do not store as a global
                        strSlewRate = string.Format("{0:0}", KEITHLEY_2280_SLEW_RATE);
                        strSlewRateAndContMeas = ":VOLT:SLEW:RIS " + strSlewRate + SEPARATOR;
                        strSlewRateAndContMeas += ":VOLT:SLEW:FALL " + strSlewRate + SEPARATOR;
                        strSlewRateAndContMeas += ":INIT:CONT ON; ";
                        break;
                    case E_Series.smu_2400_std:
                        break;
                    case E_Series.smu_2400_graph:
                        break;
                    case E_Series.smu_2600:
                        break;
                }
                return strSlewRateAndContMeas;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex);
                return "";
            }
        }

        /// <summary>
        /// Only the 2470 model gets breakdown protection, in SCPI or tsp form, from
        /// g_BreakdownProtection.
        /// </summary>
        private static string addBreakdownProtection()
        {
            string strBreakdownProtection = "";
            try
            {
                switch (g_Series)
                {
                    case E_Series.smu_2400_graph:
                        if (g_Model == E_Model._2470)
                        {
                            if (g_Protocol == E_Protocol.scpi)
                            {
                                if (pInstSettings.g_BreakdownProtection == pInstSettings.E_BreakProt.auto)
                                {
                                    strBreakdownProtection = ":SYST:BRE:PROT AUTO; ";
                                }
                                else if (pInstSettings.g_BreakdownProtection == pInstSettings.E_BreakProt.off)
                                {
                                    strBreakdownProtection = ":SYST:BRE:PROT OFF; ";
                                }
                                else if (pInstSettings.g_BreakdownProtection == pInstSettings.E_BreakProt.on)
                                {
                                    strBreakdownProtection = ":SYST:BRE:PROT ON; ";
                                }
                            }
                            else if (g_Protocol == E_Protocol.tsp)
                            {
                                if (pInstSettings.g_BreakdownProtection == pInstSettings.E_BreakProt.auto)
                                {
                                    strBreakdownProtection = "smu.breakdownprotection = smu.BREAKDOWN_AUTO; ";
                                }
                                else if (pInstSettings.g_BreakdownProtection == pInstSettings.E_BreakProt.off)
                                {
                                    strBreakdownProtection = "smu.breakdownprotection = smu.BREAKDOWN_OFF; ";
                                }
                                else if (pInstSettings.g_BreakdownProtection == pInstSettings.E_BreakProt.on)
                                {
                                    strBreakdownProtection = "smu.breakdownprotection = smu.BREAKDOWN_ON; ";
                                }
                            }
                        }
                        break;
                    case E_Series.ps_2280S:
                        break;
                    case E_Series.smu_2400_std:
                        break;
                    case E_Series.smu_2600:
                        break;
                }
                return strBreakdownProtection;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex);
                return "";
            }
        }

        /// <summary>
        /// Source function. On the 2600 both the on and the off function are set to the same type.
        /// The 2280S has no function command here.
        /// </summary>
        private static string addSourcing(string strChan_)
        {
            string strSourcing = "";
            try
            {
                switch (g_Series)
                {
                    case E_Series.smu_2400_std:
                        if (g_Sourcing == E_Sourcing.voltage)
                        {
                            strSourcing = ":SOUR:FUNC VOLT; ";
                        }
                        else if (g_Sourcing == E_Sourcing.current)
                        {
                            strSourcing = ":SOUR:FUNC CURR; ";
                        }
                        break;
                    case E_Series.smu_2400_graph:
                        if (g_Protocol == E_Protocol.scpi)
                        {
                            if (g_Sourcing == E_Sourcing.voltage)
                            {
                                strSourcing = ":SOUR:FUNC VOLT; ";
                            }
                            else if (g_Sourcing == E_Sourcing.current)
                            {
                                strSourcing = ":SOUR:FUNC CURR; ";
                            }
                        }
                        else if (g_Protocol == E_Protocol.tsp)
                        {
                            if (g_Sourcing == E_Sourcing.voltage)
                            {
                                strSourcing = "smu.source.func = smu.FUNC_DC_VOLTAGE; ";
                            }
                            else if (g_Sourcing == E_Sourcing.current)
                            {
                                strSourcing = "smu.source.func = smu.FUNC_DC_CURRENT; ";
                            }
                        }
                        break;
                    case E_Series.smu_2600:
                        if (g_Sourcing == E_Sourcing.voltage)
                        {
                            strSourcing = strChan_ + ".source.func = " + strChan_ + ".OUTPUT_DCVOLTS; ";
                            strSourcing += strChan_ + ".source.offfunc = " + strChan_ + ".OUTPUT_DCVOLTS; ";
                        }
                        else if (g_Sourcing == E_Sourcing.current)
                        {
                            strSourcing = strChan_ + ".source.func = " + strChan_ + ".OUTPUT_DCAMPS; ";
                            strSourcing += strChan_ + ".source.offfunc = " + strChan_ + ".OUTPUT_DCAMPS; ";
                        }
                        break;
                    case E_Series.ps_2280S:
                        break;
                }
                return strSourcing;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex);
                return "";
            }
        }

        /// <summary>
        /// Voltage level text with up to six decimals: 1.5 gives "1.5". The 2230 has no case and
        /// gets an empty string.
        /// </summary>
        private static string addVoltageLevel(string strChan_, double voltage_)
        {
            string strVoltage = "";
            string strVolts = "";
            try
            {
                strVolts = string.Format("{0:0.######}", voltage_);
                switch (g_Series) 
                {
                    case E_Series.ps_2280S:
                        strVoltage = ":VOLT " + strVolts + SEPARATOR;
                        break;
                    case E_Series.smu_2400_std:
                        strVoltage += ":SOUR:VOLT " + strVolts + SEPARATOR;
                        break;
                    case E_Series.smu_2400_graph:
                        if (g_Protocol == E_Protocol.scpi)
                        {
                            strVoltage += ":SOUR:VOLT " + strVolts + SEPARATOR;
                        }
                        else if (g_Protocol == E_Protocol.tsp)
                        {
                            strVoltage += "smu.source.level = " + strVolts + SEPARATOR;
                        }
                        break;
                    case E_Series.smu_2600:
                        strVoltage += strChan_ + ".source.levelv = " + strVolts + SEPARATOR;
                        break;
                }
                return strVoltage;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex);
                return "";
            }
        }

        /// <summary>
        /// Per-channel voltages: zero for voltage0, or g_ChanVolt for voltageLevel, to three
        /// decimals (1.25 gives "1.25", 12 gives "12"). Each value follows a selection of its
        /// channel, using the same channel rules as the output builders.
        /// </summary>
        private static string addVoltageLevel_2230(pInstChannels.E_Channels channels_, pInstChannels.E_ChanOutputLevel chanLevel_)
        {
            string strVoltage = "";
            double voltCh0 = 0, voltCh1 = 0, voltCh2 = 0;
            string strVoltCh0 = "", strVoltCh1 = "", strVoltCh2 = "";
            try
            {
                switch (chanLevel_)
                {
                    case pInstChannels.E_ChanOutputLevel.voltage0:
                        voltCh0 = 0.0; voltCh1 = 0.0; voltCh2 = 0.0;
                        break;
                    case pInstChannels.E_ChanOutputLevel.voltageLevel:
                        voltCh0 = pInstChannels.g_ChanVolt[0]; voltCh1 = pInstChannels.g_ChanVolt[1]; voltCh2 = pInstChannels.g_ChanVolt[2];
                        break;
                }
                strVoltCh0 = string.Format("{0:0.###}", voltCh0);
                strVoltCh1 = string.Format("{0:0.###}", voltCh1);
                strVoltCh2 = string.Format("{0:0.###}", voltCh2);
                switch (channels_)
                {
                    case pInstChannels.E_Channels.ch0:
                        if (pInstChannels.g_ChanEnable[0])
                        {
                            strVoltage = ":INST CH1; ";
                            strVoltage += ":VOLT " + strVoltCh0 + SEPARATOR;
                        }
                        break;
                    case pInstChannels.E_Channels.ch1:
                        if (pInstChannels.g_ChanEnable[1])
                        {
                            strVoltage = ":INST CH2; ";
                            strVoltage += ":VOLT " + strVoltCh1 + SEPARATOR;
                        }
                        break;
                    case pInstChannels.E_Channels.ch2:
                        if (pInstChannels.g_ChanEnable[2])
                        {
                            strVoltage = ":INST CH3; ";
                            strVoltage += ":VOLT " + strVoltCh2 + SEPARATOR;
                        }
                        break;
                    case pInstChannels.E_Channels.enabled:
                        if (pInstChannels.g_ChanEnable[0])
                        {
                            strVoltage = ":INST CH1; ";
                            strVoltage += ":VOLT " + strVoltCh0 + SEPARATOR;
                        }
                        if (pInstChannels.g_ChanEnable[1])
                        {
                            strVoltage += ":INST CH2; ";
                            strVoltage += ":VOLT " + strVoltCh1 + SEPARATOR;
                        }
                        if (pInstChannels.g_ChanEnable[2])
                        {
                            strVoltage += ":INST CH3; ";
                            strVoltage += ":VOLT " + strVoltCh2 + SEPARATOR;
                        }
                        break;
                    case pInstChannels.E_Channels.enabledNotCycled:
                        if ((pInstChannels.g_ChanEnable[0] == true) && (pInstChannels.g_ChanCycle[0] == false))
                        {
                            strVoltage += ":INST CH1; ";
                            strVoltage += ":VOLT " + strVoltCh0 + SEPARATOR;
                        }
                        if ((pInstChannels.g_ChanEnable[1] == true) && (pInstChannels.g_ChanCycle[1] == false))
                        {
                            strVoltage += ":INST CH2; ";
                            strVoltage += ":VOLT " + strVoltCh1 + SEPARATOR;
                        }
                        if ((pInstChannels.g_ChanEnable[2] == true) && (pInstChannels.g_ChanCycle[2] == false))
                        {
                            strVoltage += ":INST CH3; ";
                            strVoltage += ":VOLT " + strVoltCh2 + SEPARATOR;
                        }
                        break;
                    case pInstChannels.E_Channels.enabledCycled:
                        if ((pInstChannels.g_ChanEnable[0] == true) && (pInstChannels.g_ChanCycle[0] == true))
                        {
                            strVoltage += ":INST CH1; ";
                            strVoltage += ":VOLT " + strVoltCh0 + SEPARATOR;
                        }
                        if ((pInstChannels.g_ChanEnable[1] == true) && (pInstChannels.g_ChanCycle[1] == true))
                        {
                            strVoltage += ":INST CH2; ";
                            strVoltage += ":VOLT " + strVoltCh1 + SEPARATOR;
                        }
                        if ((pInstChannels.g_ChanEnable[2] == true) && (pInstChannels.g_ChanCycle[2] == true))
                        {
                            strVoltage += ":INST CH3; ";
                            strVoltage += ":VOLT " + strVoltCh2 + SEPARATOR;
                        }
                        break;
                }
                return strVoltage;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex);
                return "";
            }
        }

        /// <summary>
        /// Converts mA to A with up to nine decimals, so 2.5 mA gives "0.0025". The 2280S sources
        /// no current and gets an empty string.
        /// </summary>
        private static string addCurrentLevel(string strChan_, double current_mA)
        {
            string strCurrent = "";
            string strLevel = "";
            try
            {                
                strLevel = string.Format("{0:0.#########}", current_mA / 1000.0);
                switch (g_Series) 
                {
                    case E_Series.smu_2400_std:
                        strCurrent += ":SOUR:CURR " + strLevel + SEPARATOR;
                        break;
                    case E_Series.smu_2400_graph:
                        if (g_Protocol == E_Protocol.scpi)
                        {
                            strCurrent += ":SOUR:CURR " + strLevel + SEPARATOR;
                        }
                        else if (g_Protocol == E_Protocol.tsp)
                        {
                            strCurrent += "smu.source.level = " + strLevel + SEPARATOR;
                        }
                        break;
                    case E_Series.smu_2600:
                        strCurrent += strChan_ + ".source.leveli = " + strLevel + SEPARATOR;
                        break;
                    case E_Series.ps_2280S:
                        break;
               }
                return strCurrent;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex);
                return "";
            }
        }

        /// <summary>
        /// Turns source autorange off and sets a fixed range. For voltage it uses the high or low
        /// level with the larger magnitude, sign kept: a high of 5 and a low of -12 give "-12". For
        /// current it uses g_Current_mA in amps, so 10 mA gives "0.01".
        /// </summary>
        private static string addSourcingRange(string strChan_)
        {
            string strRange = "";
            double rangeV = 0.0;
            string strRangeV = "", strRangeI_mA = "";
            try
            {
                if (Math.Abs(g_VoltageHigh) > Math.Abs(g_VoltageLow))
                {
                    rangeV = g_VoltageHigh;
                }
                else
                {
                    rangeV = g_VoltageLow;
                }
                strRangeV = string.Format("{0:0.###}", rangeV);
                strRangeI_mA = string.Format("{0:0.#########}", g_Current_mA / 1000.0);
                switch (g_Series) 
                {
                    case E_Series.smu_2400_std:
                        if (g_Sourcing == E_Sourcing.voltage)
                        {
                            strRange = ":SOUR:VOLT:RANG:AUTO OFF; ";
                            strRange += ":SOUR:VOLT:RANG " + strRangeV + SEPARATOR;
                        }
                        else if (g_Sourcing == E_Sourcing.current)
                        {
                            strRange = ":SOUR:CURR:RANG:AUTO OFF; ";
                            strRange += ":SOUR:CURR:RANG " + strRangeI_mA + SEPARATOR;
                        }
                        break;
                    case E_Series.smu_2400_graph:
                        if (g_Protocol == E_Protocol.scpi)
                        {
                            if (g_Sourcing == E_Sourcing.voltage)
                            {
                                strRange = ":SOUR:VOLT:RANG:AUTO OFF; ";
                                strRange += ":SOUR:VOLT:RANG " + strRangeV + SEPARATOR;
                            }
                            else if (g_Sourcing == E_Sourcing.current)
                            {
                                strRange = ":SOUR:CURR:RANG:AUTO OFF; ";
                                strRange += ":SOUR:CURR:RANG " + strRangeI_mA + SEPARATOR;
                            }
                        }
                        else if (g_Protocol == E_Protocol.tsp)
                        {
                            strRange += "smu.source.autorange = smu.OFF; ";
                            if (g_Sourcing == E_Sourcing.voltage)
                            {
                                strRange += "smu.source.range = " + strRangeV + SEPARATOR;
                            }
                            else if (g_Sourcing == E_Sourcing.current)
                            {
                                strRange += "smu.source.range = " + strRangeI_mA + SEPARATOR;
                            }
                        }
                        break;
                    case E_Series.smu_2600:
                        if (g_Sourcing == E_Sourcing.voltage)
                        {
                            strRange = strChan_ + ".source.autorangev = " + strChan_ + ".AUTORANGE_OFF; ";
                            strRange += strChan_ + ".source.rangev = " + strRangeV + SEPARATOR;
                        }
                        else if (g_Sourcing == E_Sourcing.current)
                        {
                            strRange = strChan_ + ".source.autorangei = " + strChan_ + ".AUTORANGE_OFF; ";
                            strRange += strChan_ + ".source.rangei = " + strRangeI_mA + SEPARATOR;
                        }
                        break;
                    case E_Series.ps_2280S:
                        break;
                }
                return strRange;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex);
                return "";
            }
        }

        /// <summary>
        /// Maps g_OutputOffMode to each family's keyword. The 2600 sends NORMAL for guard, and the
        /// 2400 graph SCPI form names the active source function.
        /// </summary>
        private static string addOutputOffMode(string strChan_)
        {
            string strMode = "";
            string strArg = "";
            try
            {
                switch (g_Series) 
                {
                    case E_Series.smu_2400_std:
                        switch (pInstSettings.g_OutputOffMode)
                        {
                            case pInstSettings.E_OutputOffMode.highImp:
                                strArg = "HIMP";
                                break;
                            case pInstSettings.E_OutputOffMode.normal:
                                strArg = "NORM";
                                break;
                            case pInstSettings.E_OutputOffMode.zero:
                                strArg = "ZERO";
                                break;
                            case pInstSettings.E_OutputOffMode.guard:
                                strArg = "GUAR";
                                break;
                        }
                        strMode = ":OUTP:SMOD " + strArg + SEPARATOR;
                        break;
                    case E_Series.smu_2400_graph:
                        if (g_Protocol == E_Protocol.scpi)
                        {
                            switch (pInstSettings.g_OutputOffMode)
                            {
                                case pInstSettings.E_OutputOffMode.highImp:
                                    strArg = "HIMP";
                                    break;
                                case pInstSettings.E_OutputOffMode.normal:
                                    strArg = "NORM";
                                    break;
                                case pInstSettings.E_OutputOffMode.zero:
                                    strArg = "ZERO";
                                    break;
                                case pInstSettings.E_OutputOffMode.guard:
                                    strArg = "GUAR";
                                    break;
                            }
                            if (g_Sourcing == E_Sourcing.voltage)
                            {
                                strMode = ":OUTP:VOLT:SMOD " + strArg + SEPARATOR;
                            }
                            else if (g_Sourcing == E_Sourcing.current)
                            {
                                strMode = ":OUTP:CURR:SMOD " + strArg + SEPARATOR;
                            }
                        }
                        else if (g_Protocol == E_Protocol.tsp)
                        {
                            switch (pInstSettings.g_OutputOffMode)
                            {
                                case pInstSettings.E_OutputOffMode.highImp:
                                    strArg = "HIGHZ";
                                    break;
                                case pInstSettings.E_OutputOffMode.normal:
                                    strArg = "NORMAL";
                                    break;
                                case pInstSettings.E_OutputOffMode.zero:
                                    strArg = "ZERO";
                                    break;
                                case pInstSettings.E_OutputOffMode.guard:
                                    strArg = "GUARD";
                                    break;
                            }
                            strMode = "smu.source.offmode = smu.OFFMODE_" + strArg + SEPARATOR;
                        }
                        break;
                    case E_Series.smu_2600:
                        switch (pInstSettings.g_OutputOffMode)
                        {
                            case pInstSettings.E_OutputOffMode.highImp:
                                strArg = "HIGH_Z";
                                break;
                            case pInstSettings.E_OutputOffMode.normal:
                                strArg = "NORMAL";
                                break;
                            case pInstSettings.E_OutputOffMode.zero:
                                strArg = "ZERO";
                                break;
                            case pInstSettings.E_OutputOffMode.guard:
                                strArg = "NORMAL";
                                break;
                        }
                        strMode = strChan_ + ".source.offmode = " + strChan_ + ".OUTPUT_" + strArg + SEPARATOR;
                        break;
                    case E_Series.ps_2280S:
                        break;
                }
                return strMode;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex);
                return "";
            }
        }

        /// <summary>
        /// High-capacitance mode for the 2400 graph and the 2600; the other series get nothing.
        /// </summary>
        private static string addHighCapacitanceMode(string strChan_)
        {
            string strHighCapMode = "";
            string strArg = "";
            try
            {
                switch (g_Series) 
                {
                    case E_Series.smu_2400_graph:
                        if (pInstSettings.g_HighCapacitance)
                        {
                            strArg = "ON";
                        }
                        else
                        {
                            strArg = "OFF";
                        }
                        if (g_Protocol == E_Protocol.scpi)
                        {
                            if (g_Sourcing == E_Sourcing.voltage)
                            {
                                strHighCapMode = ":SOUR:VOLT:HIGH:CAP " + strArg + SEPARATOR;
                            }
                            else if(g_Sourcing==E_Sourcing.current)
                            {
                                strHighCapMode = ":SOUR:CURR:HIGH:CAP " + strArg + SEPARATOR;
                            }
                        }
                        else if (g_Protocol == E_Protocol.tsp)
                        {
                            strHighCapMode = "smu.source.highc = smu." + strArg + SEPARATOR;
                        }
                        break;
                    case E_Series.smu_2600:
                        if (pInstSettings.g_HighCapacitance)
                        {
                            strArg = "ENABLE";
                        }
                        else
                        {
                            strArg = "DISABLE";
                        }
                        strHighCapMode = strChan_ + ".source.highc = " + strChan_ + "." + strArg + SEPARATOR;
                        break;
                    case E_Series.ps_2280S:
                        break;
                    case E_Series.smu_2400_std:
                        break;
                }
                return strHighCapMode;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex);
                return "";
            }
        }

        /// <summary>
        /// Empties the reading buffers that addMeasure and the read script write to: defbuffer1 on
        /// the 2400 graph, and nvbuffer1 and nvbuffer2 on the 2600.
        /// </summary>
        private static string addClearReadingBuffers(string strChan_)
        {
            string strClearReadingBuffers = "";
            try
            {
                switch (g_Series) 
                {
                    case E_Series.smu_2400_graph:
                        if (g_Protocol == E_Protocol.scpi)
                        {
                            strClearReadingBuffers = ":TRAC:CLE \"defbuffer1\"; ";
                        }
                        else if (g_Protocol == E_Protocol.tsp)
                        {
                            strClearReadingBuffers = "defbuffer1.clear(); ";
                        }
                        break;
                    case E_Series.smu_2600:
                        strClearReadingBuffers = strChan_ + ".nvbuffer1.clear(); ";
                        strClearReadingBuffers += strChan_ + ".nvbuffer2.clear(); ";
                        break;
                    case E_Series.ps_2280S:
                        break;
                    case E_Series.smu_2400_std:
                        break;
                }
                return strClearReadingBuffers;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex);
                return "";
            }
        }

        /// <summary>
        /// 2600 only: shows the chosen channel's screen and displays the quantity opposite to the
        /// one sourced.
        /// </summary>
        private static string addDisplaySettings(string strChan_)
        {
            string strDisplaySettings = "";
            try
            {
                switch (g_Series) 
                {
                    case E_Series.smu_2600:
                        if (g_Channel == E_Channel.chan_a)
                        {
                            strDisplaySettings = "display.screen = display.SMUA; ";
                        }
                        else if(g_Channel==E_Channel.chan_b)
                        {
                            strDisplaySettings = "display.screen = display.SMUB; ";
                        }
                        if (g_Sourcing == E_Sourcing.voltage)
                        {
                            strDisplaySettings += "display." + strChan_ + ".measure.func = display.MEASURE_DCAMPS; ";
                        }
                        else if (g_Sourcing == E_Sourcing.current)
                        {
                            strDisplaySettings += "display." + strChan_ + ".measure.func = display.MEASURE_DCVOLTS; ";
                        }
                        break;
                    case E_Series.ps_2280S:
                        break;
                    case E_Series.smu_2400_std:
                        break;
                    case E_Series.smu_2400_graph:
                        break;
                }
                return strDisplaySettings;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex);
                return "";
            }
        }

        /// <summary>
        /// Selects what is measured. The 2280S takes concurrent readings; the 2400 standard takes
        /// current and voltage in that element order; the 2400 graph takes the quantity opposite to
        /// the source, with readback on. The 2600 measures both in addMeasure and gets nothing
        /// here.
        /// </summary>
        private static string addMeasurementSettings()
        {
            string strMeasurementSettings = "";
            try
            {
                switch (g_Series) 
                {
                    case E_Series.ps_2280S:
                        strMeasurementSettings = ":SENSE:FUNC \"CONC\"; ";
                        break;
                    case E_Series.smu_2400_std:
                        strMeasurementSettings = ":SENSE:FUNC:CONC ON; ";
                        if (g_Sourcing == E_Sourcing.voltage)
                        {
                            strMeasurementSettings += ":SENSE:FUNC \"CURR\", \"VOLT\"; ";
                            strMeasurementSettings += ":FORM:ELEM CURR, VOLT; ";
                        }
                        else if (g_Sourcing == E_Sourcing.current)
                        {
                            strMeasurementSettings += ":SENSE:FUNC \"CURR\", \"VOLT\"; ";
                            strMeasurementSettings += ":FORM:ELEM CURR, VOLT; ";
                        }
                        break;
                    case E_Series.smu_2400_graph:
                        if (g_Protocol == E_Protocol.scpi)
                        {
                            if (g_Sourcing == E_Sourcing.voltage)
                            {
                                strMeasurementSettings = ":SOUR:VOLT:READ:BACK ON; ";
                                strMeasurementSettings +=":SENSE:FUNC \"CURR\"; ";
                            }
                            else if (g_Sourcing == E_Sourcing.current)
                            {
                                strMeasurementSettings = ":SOUR:CURR:READ:BACK ON; ";
                                strMeasurementSettings += ":SENSE:FUNC \"VOLT\"; ";
                            }
                        }
                        else if (g_Protocol == E_Protocol.tsp)
                        {
                            strMeasurementSettings = "smu.source.readback = smu.ON; ";
                            if (g_Sourcing == E_Sourcing.voltage)
                            {
                                strMeasurementSettings += "smu.measure.func = smu.FUNC_DC_CURRENT; ";
                            }
                            else if (g_Sourcing == E_Sourcing.current)
                            {
                                strMeasurementSettings += "smu.measure.func = smu.FUNC_DC_VOLTAGE; "; 
                            }
                        }
                        break;
                    case E_Series.smu_2600:
                        break;
                }
                return strMeasurementSettings;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex);
                return "";
            }
        }

        /// <summary>
        /// One reading per trigger for the 2400 graph and the 2600.
        /// </summary>
        private static string addNumberOfMeasurements(string strChan_)
        {
            string strNumMeasurements = "";
            try
            {
                switch (g_Series) 
                {
                    case E_Series.smu_2400_graph:
                        if (g_Protocol == E_Protocol.scpi)
                        {
                            strNumMeasurements = ":SENSE:COUN 1; ";
                        }
                        else if (g_Protocol == E_Protocol.tsp)
                        {
                            strNumMeasurements = "smu.measure.count = 1; ";
                        }
                        break;
                    case E_Series.smu_2600:
                        strNumMeasurements = strChan_ + ".measure.count = 1; ";
                        break;
                    case E_Series.ps_2280S:
                        break;
                    case E_Series.smu_2400_std:
                        break;
                }
                return strNumMeasurements;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex);
                return "";
            }
        }

        /// <summary>
        /// Measure range and compliance for the quantity opposite to the source. The range sent is
        /// the larger of range and limit, so range 1 mA with limit 10 mA sends "0.01". The 2280S
        /// sends its range and then :CURR with the limit. The 2400 standard sets only the
        /// protection level.
        /// </summary>
        private static string addSensingRangeAndLimit(string strChan_)
        {
            string strCurrentLimit = "";
            double currentMin = 0.0;
            string strCurrentRangeSI = "", strCurrentLimitSI = "";
            double voltMin = 0.0;
            string strVoltRange = "", strVoltLimit = "";
            try
            {
                if (g_CurrentRange_mA > g_CurrentLimit_mA)
                {
                    currentMin = g_CurrentRange_mA;
                }
                else
                {
                    currentMin = g_CurrentLimit_mA;
                }
                strCurrentRangeSI = string.Format("{0:0.#########}", currentMin / 1000.0);
                strCurrentLimitSI = string.Format("{0:0.#########}", g_CurrentLimit_mA / 1000.0);
                if (g_VoltageRange > g_VoltageLimit)
                {
                    voltMin = g_VoltageRange;
                }
                else
                {
                    voltMin = g_VoltageLimit;
                }
                strVoltRange = string.Format("{0:0.###}", voltMin);
                strVoltLimit = string.Format("{0:0.###}", g_VoltageLimit);
                switch (g_Series) 
                {
                    case E_Series.ps_2280S:
                        strCurrentLimit = ":SENS:CONC:RANG:AUTO OFF; ";
                        strCurrentLimit += ":SENS:CONC:RANG " + strCurrentRangeSI + SEPARATOR;
                        strCurrentLimit += ":CURR " + strCurrentLimitSI + SEPARATOR; //2280 current is true range and limit so set at same time with CURR command
                        break;
                    case E_Series.smu_2400_std:
                        if (g_Sourcing == E_Sourcing.voltage)
                        {
                            strCurrentLimit += ":SENS:CURR:RANG:AUTO OFF; ";
                            //measurement settings for current measurement
                            strCurrentLimit += ":SENS:CURR:PROT:RSYN ON; ";
                            strCurrentLimit += ":SENS:CURR:PROT " + strCurrentLimitSI + SEPARATOR;
                        }
                        if (g_Sourcing == E_Sourcing.current)
                        {
                            strCurrentLimit += ":SENS:VOLT:RANG:AUTO OFF; ";
                            //protection settings for voltage measurement
                            strCurrentLimit += ":SENS:VOLT:PROT:RSYN ON; ";
                            strCurrentLimit += ":SENS:VOLT:PROT " + strVoltLimit + SEPARATOR;
                        }
                        break;
                    case E_Series.smu_2400_graph:
                        if (g_Protocol == E_Protocol.scpi)
                        {
                            if (g_Sourcing == E_Sourcing.voltage)
                            {
                                strCurrentLimit += ":SENS:CURR:RANG:AUTO OFF; ";
                                strCurrentLimit += ":SENS:CURR:RANG " + strCurrentRangeSI + SEPARATOR;
                                strCurrentLimit += ":SOUR:VOLT:ILIM " + strCurrentLimitSI + SEPARATOR;
                            }
                            else if (g_Sourcing == E_Sourcing.current)
                            {
                                strCurrentLimit += ":SENS:VOLT:RANG:AUTO OFF; ";
                                strCurrentLimit += ":SENS:VOLT:RANG " + strVoltRange + SEPARATOR;
                                strCurrentLimit += ":SOUR:CURR:VLIM " + strVoltLimit + SEPARATOR;
                            }
                        }
                        else if (g_Protocol == E_Protocol.tsp)
                        {
                            strCurrentLimit = "smu.measure.autorange = smu.OFF; ";
                            if (g_Sourcing == E_Sourcing.voltage)
                            {
                                strCurrentLimit += "smu.measure.range = " + strCurrentRangeSI + SEPARATOR;
                                strCurrentLimit += "smu.source.ilimit.level = " + strCurrentLimitSI + SEPARATOR;

                            }
                            else if (g_Sourcing == E_Sourcing.current)
                            {
                                strCurrentLimit += "smu.measure.range = " + strVoltRange + SEPARATOR;
                                strCurrentLimit += "smu.source.vlimit.level = " + strVoltLimit + SEPARATOR;
                            }
                        }
                        break;
                    case E_Series.smu_2600:
                        if (g_Sourcing == E_Sourcing.voltage)
                        {
                            strCurrentLimit = strChan_ + ".measure.autorangei = " + strChan_ + ".AUTORANGE_OFF; ";
                            strCurrentLimit += strChan_ + ".measure.rangei = " + strCurrentRangeSI + SEPARATOR;
                            strCurrentLimit += strChan_ + ".source.limiti = " + strCurrentLimitSI + SEPARATOR;

                        }
                        else if (g_Sourcing == E_Sourcing.current)
                        {
                            strCurrentLimit = strChan_ + ".measure.autorangev = " + strChan_ + ".AUTORANGE_OFF; ";
                            strCurrentLimit += strChan_ + ".measure.rangev = " + strVoltRange + SEPARATOR;
                            strCurrentLimit += strChan_ + ".source.limitv = " + strVoltLimit + SEPARATOR;
                        }
                        break;
                }
                return strCurrentLimit;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex);
                return "";
            }
        }

        /// <summary>
        /// Per-channel current limits from g_ChanCurLim_mA, converted to amps to three decimals:
        /// 1500 mA gives "1.5" and 250 mA gives "0.25". Channels are selected with the same rules
        /// as the output builders.
        /// </summary>
        private static string addCurrentLimit_2230(pInstChannels.E_Channels channels_)
        {
            string strCurrentLimit = "";
            double currLimCh0 = 0, currLimCh1 = 0, currLimCh2 = 0;
            string strCurrLimCh0 = "", strCurrLimCh1 = "", strCurrLimCh2 = "";
            try
            {
                currLimCh0 = pInstChannels.g_ChanCurLim_mA[0] / 1000.0; currLimCh1 = pInstChannels.g_ChanCurLim_mA[1] / 1000.0; currLimCh2 = pInstChannels.g_ChanCurLim_mA[2] / 1000.0;
                strCurrLimCh0 = string.Format("{0:0.###}", currLimCh0);
                strCurrLimCh1 = string.Format("{0:0.###}", currLimCh1);
                strCurrLimCh2 = string.Format("{0:0.###}", currLimCh2);
                switch (channels_)
                {
                    case pInstChannels.E_Channels.ch0:
                        if (pInstChannels.g_ChanEnable[0])
                        {
                            strCurrentLimit = ":INST CH1; ";
                            strCurrentLimit += ":CURR " + strCurrLimCh0 + SEPARATOR;
                        }
                        break;
                    case pInstChannels.E_Channels.ch1:
                        if (pInstChannels.g_ChanEnable[1])
                        {
                            strCurrentLimit = ":INST CH2; ";
                            strCurrentLimit += ":CURR " + strCurrLimCh1 + SEPARATOR;
                        }
                        break;
                    case pInstChannels.E_Channels.ch2:
                        if (pInstChannels.g_ChanEnable[2])
                        {
                            strCurrentLimit = ":INST CH3; ";
                            strCurrentLimit += ":CURR " + strCurrLimCh2 + SEPARATOR;
                        }
                        break;
                    case pInstChannels.E_Channels.enabled:
                        if (pInstChannels.g_ChanEnable[0])
                        {
                            strCurrentLimit = ":INST CH1; ";
                            strCurrentLimit += ":CURR " + strCurrLimCh0 + SEPARATOR;
                        }
                        if (pInstChannels.g_ChanEnable[1])
                        {
                            strCurrentLimit += ":INST CH2; ";
                            strCurrentLimit += ":CURR " + strCurrLimCh1 + SEPARATOR;
                        }
                        if (pInstChannels.g_ChanEnable[2])
                        {
                            strCurrentLimit += ":INST CH3; ";
                            strCurrentLimit += ":CURR " + strCurrLimCh2 + SEPARATOR;
                        }
                        break;
                    case pInstChannels.E_Channels.enabledNotCycled:
                        if ((pInstChannels.g_ChanEnable[0] == true) && (pInstChannels.g_ChanCycle[0] == false))
                        {
                            strCurrentLimit += ":INST CH1; ";
                            strCurrentLimit += ":CURR " + strCurrLimCh0 + SEPARATOR;
                        }
                        if ((pInstChannels.g_ChanEnable[1] == true) && (pInstChannels.g_ChanCycle[1] == false))
                        {
                            strCurrentLimit += ":INST CH2; ";
                            strCurrentLimit += ":CURR " + strCurrLimCh1 + SEPARATOR;
                        }
                        if ((pInstChannels.g_ChanEnable[2] == true) && (pInstChannels.g_ChanCycle[2] == false))
                        {
                            strCurrentLimit += ":INST CH3; ";
                            strCurrentLimit += ":CURR " + strCurrLimCh2 + SEPARATOR;
                        }
                        break;
                    case pInstChannels.E_Channels.enabledCycled:
                        if ((pInstChannels.g_ChanEnable[0] == true) && (pInstChannels.g_ChanCycle[0] == true))
                        {
                            strCurrentLimit += ":INST CH1; ";
                            strCurrentLimit += ":CURR " + strCurrLimCh0 + SEPARATOR;
                        }
                        if ((pInstChannels.g_ChanEnable[1] == true) && (pInstChannels.g_ChanCycle[1] == true))
                        {
                            strCurrentLimit += ":INST CH2; ";
                            strCurrentLimit += ":CURR " + strCurrLimCh1 + SEPARATOR;
                        }
                        if ((pInstChannels.g_ChanEnable[2] == true) && (pInstChannels.g_ChanCycle[2] == true))
                        {
                            strCurrentLimit += ":INST CH3; ";
                            strCurrentLimit += ":CURR " + strCurrLimCh2 + SEPARATOR;
                        }
                        break;
                }
                return strCurrentLimit;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex);
                return "";
            }
        }

        /// <summary>
        /// Display resolution from g_DisplayDigits. The 2280S uses at least 4, and the 2400
        /// standard adds one, so 4 sends 5. The 2400 graph tsp form and the 2600 map 3 to 6 onto
        /// DIGITS_n_5 names, with 3 raised to 4 on the 2600.
        /// </summary>
        private static string addDisplayDigits(string strChan_)
        {
            string strDigits = "";
            string strDigitArg = "";
            try
            {
                switch (g_Series)
                {
                    case E_Series.ps_2280S:
                        //the 2280 seems to have an extra digit whereas the 2400 does not for readings
                        //so be a little lenient with the setting for it
                        if (pInstSettings.g_DisplayDigits > 3)
                        {
                            strDigitArg = string.Format("{0:0}", pInstSettings.g_DisplayDigits);
                        }
                        else
                        {
                            strDigitArg = string.Format("{0:0}", 4);
                        }
                        strDigits = ":SENS:CONC:DIG " + strDigitArg + SEPARATOR;
                        break;
                    case E_Series.smu_2400_std:
                        strDigitArg = string.Format("{0:0}", pInstSettings.g_DisplayDigits + 1);
                        strDigits = ":DISP:DIG " + strDigitArg + SEPARATOR;
                        break;
                    case E_Series.smu_2400_graph:
                        strDigitArg = string.Format("{0:0}", pInstSettings.g_DisplayDigits);
                        if (g_Protocol == E_Protocol.scpi)
                        {
                            strDigits = ":DISP:DIG " + strDigitArg + SEPARATOR;
                        }
                        else if (g_Protocol == E_Protocol.tsp)
                        {
                            switch (pInstSettings.g_DisplayDigits)
                            {
                                case 3:
                                    strDigitArg = "DIGITS_3_5";
                                    break;
                                case 4:
                                    strDigitArg = "DIGITS_4_5";
                                    break;
                                case 5:
                                    strDigitArg = "DIGITS_5_5";
                                    break;
                                case 6:
                                    strDigitArg = "DIGITS_6_5";
                                    break;
                            }
                            strDigits = "smu.measure.displaydigits = smu." + strDigitArg + SEPARATOR;
                        }
                        break;
                    case E_Series.smu_2600:
                        strDigitArg = string.Format("{0:0}", pInstSettings.g_DisplayDigits);
                        switch (pInstSettings.g_DisplayDigits)
                        {
                            case 3:
                                strDigitArg = "DIGITS_4_5"; //min is 4
                                break;
                            case 4:
                                strDigitArg = "DIGITS_4_5";
                                break;
                            case 5:
                                strDigitArg = "DIGITS_5_5";
                                break;
                            case 6:
                                strDigitArg = "DIGITS_6_5";
                                break;
                        }
                        strDigits = "display." + strChan_ + ".digits = display." + strDigitArg + SEPARATOR;
                        break;
                }
                return strDigits;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex);
                return "";
            }
        }

        /// <summary>
        /// Integration time in power-line cycles to two decimals: 1 gives "1" and 0.5 gives "0.5".
        /// </summary>
        private static string addNplc(string strChan_)
        {
            string strLPC = "";
            string strLPCArg = "";
            try
            {
                strLPCArg = string.Format("{0:0.##}", pInstSettings.g_NPLC);
                switch (g_Series)
                {
                    case E_Series.ps_2280S:
                        strLPC = ":SENS:CONC:NPLC " + strLPCArg + SEPARATOR;
                        break;
                    case E_Series.smu_2400_std:
                        strLPC = ":SENSE:NPLC " + strLPCArg + SEPARATOR;
                        break;
                    case E_Series.smu_2400_graph:
                        if (g_Protocol == E_Protocol.scpi)
                        {
                            strLPC = ":SENSE:NPLC " + strLPCArg + SEPARATOR;
                        }
                        else if (g_Protocol == E_Protocol.tsp)
                        {
                            strLPC = "smu.measure.nplc = " + strLPCArg + SEPARATOR;
                        }
                        break;
                    case E_Series.smu_2600:
                        strLPC = strChan_ + ".measure.nplc = " + strLPCArg + SEPARATOR;
                        break;
                }
                return strLPC;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex);
                return "";
            }
        }

        /// <summary>
        /// Autozero on or off. The 2400 graph SCPI form sets it for both current and voltage, and
        /// the 2600 uses AUTO rather than ON.
        /// </summary>
        private static string addMeasurementAutoZero(string strChan_)
        {
            string strMeasAutoZero = "";
            string strOnOff = "";
            try
            {
                if (pInstSettings.g_AutoZero)
                {
                    strOnOff = "ON";
                }
                else
                {
                    strOnOff = "OFF";
                }
                switch (g_Series)
                {
                    case E_Series.ps_2280S:
                        strMeasAutoZero = ":SYST:AZER " + strOnOff + SEPARATOR;
                        break;
                    case E_Series.smu_2400_std:
                        strMeasAutoZero = ":SYST:AZER " + strOnOff + SEPARATOR;
                        break;
                    case E_Series.smu_2400_graph:
                        if (g_Protocol == E_Protocol.scpi)
                        {
                            strMeasAutoZero = ":SENSE:CURR:AZER " + strOnOff + SEPARATOR;
                            strMeasAutoZero += ":SENSE:VOLT:AZER " + strOnOff + SEPARATOR;
                        }
                        else if (g_Protocol == E_Protocol.tsp)
                        {
                            strMeasAutoZero = "smu.measure.autozero.enable = smu." + strOnOff + SEPARATOR;
                        }
                        break;
                    case E_Series.smu_2600:
                        if (pInstSettings.g_AutoZero)
                        {
                            strOnOff = "AUTOZERO_AUTO";
                        }
                        else
                        {
                            strOnOff = "AUTOZERO_OFF";
                        }
                        strMeasAutoZero = strChan_ + ".measure.autozero = " + strChan_ + "." + strOnOff + SEPARATOR;
                        break;
                 }
                return strMeasAutoZero;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex);
                return "";
            }
        }

        /// <summary>
        /// One measurement command. The 2400 standard triggers with :INIT only after the output was
        /// switched on. The 2400 graph reads into defbuffer1, and the 2600 measures current and
        /// voltage together into its two buffers. The 2280S, set to continuous measurement in
        /// setup, gets nothing.
        /// </summary>
        private static string addMeasure(string strChan_)
        {
            string strMeas = "";
            try
            {
                switch (g_Series)
                {
                    case E_Series.smu_2400_std:
                        if (p_OutputOnCommandSent)
                        {
                            strMeas = ":INIT; ";
                        }
                        break;
                    case E_Series.smu_2400_graph:
                        if (g_Protocol == E_Protocol.scpi)
                        {
                            strMeas = ":TRAC:TRIG; ";
                        }
                        else if(g_Protocol==E_Protocol.tsp)
                        {
                            strMeas = "smu.measure.read(); ";
                        }
                        break;
                    case E_Series.smu_2600:
                        strMeas = strChan_ + ".measure.overlappediv(" + strChan_ + ".nvbuffer1, " + strChan_ + ".nvbuffer2); ";
                        break;
                    case E_Series.ps_2280S:
                        break;
                }
                return strMeas;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex);
                return "";
            }
        }

        /// <summary>
        /// Measures current and then voltage on all channels; readMeas later fetches both lists.
        /// </summary>
        private static string addMeasure_2230()
        {
            string strMeas = "";
            try
            {
                strMeas += ":MEAS:CURR ALL; ";
                strMeas += ":MEAS:VOLT ALL; ";
                return strMeas;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex);
                return "";
            }
        }

        /// <summary>
        /// Body of scrRead: take one reading and print two fields for receiveMeasurement_Task to
        /// split. On the 2400 graph these are the newest reading and its source value; on the 2600
        /// they are the newest entries of both buffers. Other series return empty.
        /// </summary>
        private static string addScriptRead(string strChan_)
        {
            string strScriptRead = "";
            try
            {
                switch (g_Series)
                {
                    case E_Series.smu_2400_graph:
                        strScriptRead = "smu.measure.read(); ";
                        strScriptRead += "printbuffer(defbuffer1.n, defbuffer1.n, defbuffer1.readings, defbuffer1.sourcevalues); ";
                        break;
                    case E_Series.smu_2600:
                        strScriptRead = strChan_ + ".measure.iv(" + strChan_ + ".nvbuffer1, " + strChan_ + ".nvbuffer2); ";
                        strScriptRead += "print(" + strChan_ + ".nvbuffer1[" + strChan_ + ".nvbuffer1.n], " + strChan_ + ".nvbuffer2[" + strChan_ + ".nvbuffer2.n]); ";
                        break;
                }
                return strScriptRead;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex);
                return "";
            }
        }

        /// <summary>
        /// Body of scrPulse, repeated for each of g_NumPulses pulses. Each pulse switches on or
        /// sets the high level, measures if meas_ or on the first pulse, and waits the pulse
        /// length. It then switches off or sets the low level, measures again under the same rule,
        /// and waits the rest of the pulse period. Series other than the 2400 graph and the 2600
        /// add nothing.
        /// </summary>
        private static string addScriptPulse(string strChan_, bool meas_)
        {
            string strScriptPulse = "";
            string sourceVoltage = "";
            string sourceCurrent = "";
            double cyclePeriod_sec = 0.0;
            double pulse_sec = 0.0, delay_sec = 0.0;
            string strPulse_sec = "", strDelay_sec = "";
            try
            {
                // Pulse length in seconds: 50 ms gives 0.05.
                pulse_sec = (double)(pLitSetup.g_PulseLengthMs) / 1000.0;
                if (pLitSetup.g_CycleFrequency == pLitSetup.E_CycleFreq.cycleTime)
                {
                    // Half the cycle time: a 2 s cycle gives 1 s.
                    cyclePeriod_sec = 0.5 * (double)(pLitSetup.g_CycleTimeSec);
                }
                else //already checked that the camera has been configured properly
                {
                    cyclePeriod_sec = 0.5 * (double)(pLitUi.g_NumBinsInCycle) / uCal.g_FrameRate;
                }
                // Off time after each pulse: 1 s over 10 pulses is 0.1 s per pulse, and less 0.05
                // s on this gives 0.05 s.
                delay_sec = (cyclePeriod_sec / (double)(pLitSetup.g_NumPulses)) - pulse_sec;
                strPulse_sec = string.Format("{0:0.###}", (pulse_sec));
                strDelay_sec = string.Format("{0:0.###}", delay_sec);
                int i;
                for (i = 0; i < pLitSetup.g_NumPulses; i++)
                {
                    // With g_TurnOutputOff the pulse is made by switching the output; otherwise by
                    // stepping the level between high and low while the output state is left
                    // alone.
                    if (pInstSettings.g_TurnOutputOff == true)
                    {
                        switch (g_Series)
                        {
                            case E_Series.smu_2400_graph:
                                strScriptPulse += "smu.source.output = smu.ON; ";
                                break;
                            case E_Series.smu_2600:
                                strScriptPulse += strChan_ + ".source.output = " + strChan_ + ".OUTPUT_ON; ";
                                break;
                        }
                    }
                    else
                    {
                        // High level in volts to three decimals, or the source current converted
                        // to amps.
                        sourceVoltage = string.Format("{0:0.###}", g_VoltageHigh);
                        sourceCurrent = string.Format("{0:0.#########}", g_Current_mA / 1000.0);
                        switch (g_Series)
                        {
                            case E_Series.smu_2400_graph:
                                if (g_Sourcing == E_Sourcing.voltage)
                                {
                                    strScriptPulse += "smu.source.level = " + sourceVoltage + SEPARATOR;
                                }
                                else if (g_Sourcing == E_Sourcing.current)
                                {
                                    strScriptPulse += "smu.source.level = " + sourceCurrent + SEPARATOR;
                                }
                                break;
                            case E_Series.smu_2600:
                                if (g_Sourcing == E_Sourcing.voltage)
                                {
                                    strScriptPulse += strChan_ + ".source.levelv = " + sourceVoltage + SEPARATOR;
                                }
                                else if (g_Sourcing == E_Sourcing.current)
                                {
                                    strScriptPulse += strChan_ + ".source.leveli = " + sourceCurrent + SEPARATOR;
                                }
                                break;
                        }
                    }
                    // i == 0 keeps at least the first pulse measured when meas_ is false.
                    if (meas_ || (i == 0))
                    {
                        switch (g_Series)
                        {
                            case E_Series.smu_2400_graph:
                                strScriptPulse += "smu.measure.read(); ";
                                break;
                            case E_Series.smu_2600:
                                strScriptPulse += strChan_ + ".measure.overlappediv(" + strChan_ + ".nvbuffer1, " + strChan_ + ".nvbuffer2); ";
                                break;
                        }
                    }
                    strScriptPulse += "delay(" + strPulse_sec + "); ";
                    if (pInstSettings.g_TurnOutputOff == true)
                    {
                        switch (g_Series)
                        {
                            case E_Series.smu_2400_graph:
                                strScriptPulse += "smu.source.output = smu.OFF; ";
                                break;
                            case E_Series.smu_2600:
                                strScriptPulse += strChan_ + ".source.output = " + strChan_ + ".OUTPUT_OFF; ";
                                break;
                        }
                    }
                    else
                    {
                        sourceVoltage = string.Format("{0:0.###}", g_VoltageLow);
                        switch (g_Series)
                        {
                            case E_Series.smu_2400_graph:
                                if (g_Sourcing == E_Sourcing.voltage)
                                {
                                    strScriptPulse += "smu.source.level = " + sourceVoltage + SEPARATOR;
                                }
                                else if (g_Sourcing == E_Sourcing.current)
                                {
                                    // Current sourcing returns to 0 rather than to a low current.
                                    strScriptPulse += "smu.source.level = 0; ";
                                }
                                break;
                            case E_Series.smu_2600:
                                if (g_Sourcing == E_Sourcing.voltage)
                                {
                                    strScriptPulse += strChan_ + ".source.levelv = " + sourceVoltage + SEPARATOR;
                                }
                                else if (g_Sourcing == E_Sourcing.current)
                                {
                                    strScriptPulse += strChan_ + ".source.leveli = 0; "; //dont want offmode limits to get over exceeded
                                }
                                break;
                        }
                    }
                    if (meas_ || (i == 0))
                    {
                        switch (g_Series)
                        {
                            case E_Series.smu_2400_graph:
                                strScriptPulse += "smu.measure.read(); ";
                                break;
                            case E_Series.smu_2600:
                                strScriptPulse += strChan_ + ".measure.overlappediv(" + strChan_ + ".nvbuffer1, " + strChan_ + ".nvbuffer2); ";
                                break;
                        }
                    }
                    switch (g_Series)
                    {
                        case E_Series.smu_2400_graph:
                            strScriptPulse += "delay(" + strDelay_sec + "); ";
                            break;
                        case E_Series.smu_2600:
                            strScriptPulse += "delay(" + strDelay_sec + "); ";
                            break;
                    }
                }
                return strScriptPulse;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex);
                return "";
            }
        }

        /// <summary>
        /// Output-on text by series; the 2230 has its own builder and gets an empty string here.
        /// </summary>
        private static string addTurnOutputOn(string strChan_)
        {
            string strTurnOutputOn = "";
            try
            {
                switch (g_Series)
                {
                    case E_Series.ps_2280S:
                        strTurnOutputOn = ":OUTP ON; ";
                        break;
                    case E_Series.smu_2400_std:
                        strTurnOutputOn = ":OUTP ON; ";
                        break;
                    case E_Series.smu_2400_graph:
                        if (g_Protocol == E_Protocol.scpi)
                        {
                            strTurnOutputOn = ":OUTP ON; ";
                        }
                        else if (g_Protocol == E_Protocol.tsp)
                        {
                            strTurnOutputOn = "smu.source.output = smu.ON; ";
                        }
                        break;
                    case E_Series.smu_2600:
                        strTurnOutputOn = strChan_ + ".source.output = " + strChan_ + ".OUTPUT_ON; ";
                        break;
                }
                return strTurnOutputOn;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex);
                return "";
            }
        }

        /// <summary>
        /// Mirror of addTurnOutputOff_2230 with ON. It uses the same group test: a global :OUTP ON
        /// when the group is every enabled channel, otherwise a selection and switch-on for each
        /// matching channel.
        /// </summary>
        private static string addTurnOutputOn_2230(pInstChannels.E_Channels channels_)
        {
            string strTurnOutputOff = "";
            bool all2230ChanCycled = false;
            bool all2230ChanNotCycled = false;
            try
            {
                all2230ChanCycled = !(((pInstChannels.g_ChanEnable[0] == true) && (pInstChannels.g_ChanCycle[0] == false)) ||
                                      ((pInstChannels.g_ChanEnable[1] == true) && (pInstChannels.g_ChanCycle[1] == false)) ||
                                      ((pInstChannels.g_ChanEnable[2] == true) && (pInstChannels.g_ChanCycle[2] == false)));

                all2230ChanNotCycled = !(((pInstChannels.g_ChanEnable[0] == true) && (pInstChannels.g_ChanCycle[0] == true)) ||
                                         ((pInstChannels.g_ChanEnable[1] == true) && (pInstChannels.g_ChanCycle[1] == true)) ||
                                         ((pInstChannels.g_ChanEnable[2] == true) && (pInstChannels.g_ChanCycle[2] == true)));

                if (pInstChannels.g_ChanEnable[0] || pInstChannels.g_ChanEnable[1] || pInstChannels.g_ChanEnable[2])
                {
                    switch (channels_)
                    {
                        case pInstChannels.E_Channels.ch0:
                            if (pInstChannels.g_ChanEnable[0])
                            {
                                strTurnOutputOff += ":INST CH1; ";
                                strTurnOutputOff += ":CHAN:OUTP ON; ";
                            }
                            break;
                        case pInstChannels.E_Channels.ch1:
                            if (pInstChannels.g_ChanEnable[1])
                            {
                                strTurnOutputOff += ":INST CH2; ";
                                strTurnOutputOff += ":CHAN:OUTP ON; ";
                            }
                            break;
                        case pInstChannels.E_Channels.ch2:
                            if (pInstChannels.g_ChanEnable[2])
                            {
                                strTurnOutputOff += ":INST CH3; ";
                                strTurnOutputOff += ":CHAN:OUTP ON; ";
                            }
                            break;
                        case pInstChannels.E_Channels.enabled:
                            strTurnOutputOff = ":OUTP ON; ";
                            break;
                        case pInstChannels.E_Channels.enabledNotCycled:
                            if (all2230ChanNotCycled)
                            {
                                strTurnOutputOff = ":OUTP ON; ";
                            }
                            else
                            {
                                if ((pInstChannels.g_ChanEnable[0] == true) && (pInstChannels.g_ChanCycle[0] == false))
                                {
                                    strTurnOutputOff += ":INST CH1; ";
                                    strTurnOutputOff += ":CHAN:OUTP ON; ";
                                }
                                if ((pInstChannels.g_ChanEnable[1] == true) && (pInstChannels.g_ChanCycle[1] == false))
                                {
                                    strTurnOutputOff += ":INST CH2; ";
                                    strTurnOutputOff += ":CHAN:OUTP ON; ";
                                }
                                if ((pInstChannels.g_ChanEnable[2] == true) && (pInstChannels.g_ChanCycle[2] == false))
                                {
                                    strTurnOutputOff += ":INST CH3; ";
                                    strTurnOutputOff += ":CHAN:OUTP ON; ";
                                }
                            }
                            break;
                        case pInstChannels.E_Channels.enabledCycled:
                            if (all2230ChanCycled)
                            {
                                strTurnOutputOff = ":OUTP ON; ";
                            }
                            else
                            {
                                if ((pInstChannels.g_ChanEnable[0] == true) && (pInstChannels.g_ChanCycle[0] == true))
                                {
                                    strTurnOutputOff += ":INST CH1; ";
                                    strTurnOutputOff += ":CHAN:OUTP ON; ";
                                }
                                if ((pInstChannels.g_ChanEnable[1] == true) && (pInstChannels.g_ChanCycle[1] == true))
                                {
                                    strTurnOutputOff += ":INST CH2; ";
                                    strTurnOutputOff += ":CHAN:OUTP ON; ";
                                }
                                if ((pInstChannels.g_ChanEnable[2] == true) && (pInstChannels.g_ChanCycle[2] == true))
                                {
                                    strTurnOutputOff += ":INST CH3; ";
                                    strTurnOutputOff += ":CHAN:OUTP ON; ";
                                }
                            }
                            break;
                    }
                }
                return strTurnOutputOff;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex);
                return "";
            }
        }

        /// <summary>
        /// Returns the query that yields current and voltage, and sets returnMeasurement_ so the
        /// reply is read. tsp instruments call scrRead, so LoadScriptRead must already have loaded
        /// it.
        /// </summary>
        private static string addReadMeasurement(ref bool returnMeasurement_, ref bool outputOffReturn_)
        {
            string strMeasurement = "";
            try
            {
                switch (g_Series)
                {
                    // The 2280S fetches its latest concurrent reading.
                    case E_Series.ps_2280S:
                        strMeasurement = ":FETC?; ";
                        returnMeasurement_ = true;
                        break;
                    // With no output-on command yet, no :INIT was sent and there is nothing to
                    // read; the caller returns success without sending.
                    case E_Series.smu_2400_std:
                        if (p_OutputOnCommandSent)
                        {
                            strMeasurement = ":READ?; ";
                            returnMeasurement_ = true;
                        }
                        else
                        {
                            outputOffReturn_ = true;
                        }
                        break;
                    case E_Series.smu_2400_graph:
                        if (g_Protocol == E_Protocol.scpi)
                        {
                            strMeasurement = ":READ? \"defbuffer1\", READ, SOUR; "; //this returns voltage and current separated by a comma
                        }
                        else if (g_Protocol == E_Protocol.tsp)
                        {
                            strMeasurement = "scrRead(); "; //this returns voltage and current separated by a tab
                        }
                        returnMeasurement_ = true;
                        break;
                    case E_Series.smu_2600:
                        strMeasurement = "scrRead(); "; //this returns voltage and current separated by a tab
                        returnMeasurement_ = true;
                        break;
                }
                 
                return strMeasurement;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex);
                return "";
            }
        }

        /// <summary>
        /// Queries all channel currents and then all voltages in one string. The reply holds six
        /// values that receiveMeasurement_2230_Task splits.
        /// </summary>
        private static string addReadMeasurement_2230(ref bool returnMeasurement_)
        {
            string strMeasurement = "";
            try
            {
                strMeasurement += ":FETC:CURR? ALL; ";
                strMeasurement += ":FETC:VOLT? ALL; ";
                returnMeasurement_ = true;
                return strMeasurement;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex);
                return "";
            }
        }

        /// <summary>
        /// Interlock query by series. returnInterlock_ stays false for the 2280S, so no reply is
        /// read.
        /// </summary>
        private static string addReadInterlock(ref bool returnInterlock_)
        {
            string strCommand = "";
            //if disabled, false will be returned from this function
            try
            {
                switch (g_Series)
                {
                    case E_Series.smu_2400_std:
                        strCommand = ":OUTP:ENAB:TRIP?; ";
                        returnInterlock_ = true;
                        break;
                    case E_Series.smu_2400_graph:
                        if (g_Protocol == E_Protocol.scpi)
                        {
                            strCommand = "OUTP:INT:TRIP?; ";
                        }
                        else if (g_Protocol == E_Protocol.tsp)
                        {
                            strCommand = "print(smu.interlock.tripped); ";
                        }
                        returnInterlock_ = true;
                        break;
                    case E_Series.smu_2600:
                        // Both branches send the same query; the reply is a status number that
                        // receiveInterlock tests.
                        if ((g_Model == E_Model._2601) || (g_Model == E_Model._2602) || (g_Model == E_Model._2604))
                        {
                            strCommand = "print(status.measurement.condition); "; //Bit(11) = Interlock tripped
                        }
                        else
                        {
                            strCommand = "print(status.measurement.condition); "; //Bit(12) = Tspnet connection lost, Bit(13) = Interlock tripped
                        }
                        returnInterlock_ = true;
                        break;
                    case E_Series.ps_2280S:
                        break;
                }
                return strCommand;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex);
                return "";
            }
        }

        /// <summary>
        /// Starts the background parse and stores its task in p_PendingReceive before awaiting, so
        /// the next send waits for it. Because it is async void, control returns to
        /// sendCommandString at the first await.
        /// </summary>
        private static async void receiveMeasurement(bool ivCurve_)
        {
            try
            {
                p_PendingReceive = receiveMeasurement_Task(ivCurve_);
                await p_PendingReceive;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex);
            }
        }

        /// <summary>
        /// Reads one reply on a thread-pool thread and splits it into two fields: commas for the
        /// 2280S and 2400 series, tabs for the 2600. It trims spaces, line ends and the letters A
        /// and V, assigns current and voltage by series and sourcing, and builds text for mA, V,
        /// power and ohms. Results reach the UI through BeginInvoke.
        /// </summary>
        private static Task receiveMeasurement_Task(bool ivCurve_)
        {
            return Task.Run(() =>
            {
                byte[] bytes = null;
                string rx = "";
                string[] arrRx = null;
                string currentStr = "", voltageStr = "";
                string currentTrimmed = "", voltTrimmed = "";
                string currentToConvert = "", voltToConvert = "";
                double currentReturned = 0.0;
                double readCurr_mA = 0.0, readVolts = 0.0;
                bool toCalcResistance = false; bool toCalcPower = false;
                double calcPower_mW = 0.0, calcResistance = 0.0;
                string currentString = "", voltageString = "", powerString= "", resistanceString = "";
                try
                {
                    // A failed, null or empty receive blanks all four labels.
                    if (g_NiVisaInst.ReceiveBytes(out bytes) != E_CmdReturn.success || bytes == null || bytes.Length == 0)
                    {
                        currentString = ""; voltageString = ""; resistanceString = ""; powerString = "";
                    }
                    else
                    {
                        rx = System.Text.Encoding.ASCII.GetString(bytes, 0, bytes.Length);
                        switch (g_Series)
                        {
                            case E_Series.ps_2280S:
                            case E_Series.smu_2400_std:
                            case E_Series.smu_2400_graph:
                                arrRx = rx.Split(',');
                                break;
                            case E_Series.smu_2600:
                                arrRx = rx.Split('\t');
                                break;
                        }
                        // A reply with fewer than two fields throws here; pException reports it
                        // and the display is left unchanged.
                        currentStr = arrRx[0].Substring(0, arrRx[0].Length);
                        voltageStr = arrRx[1].Substring(0, arrRx[1].Length);
                        // Trim strips unit letters only at the ends, so "1.234E-03A" followed by a
                        // line feed becomes "1.234E-03".
                        currentToConvert = currentStr.Trim(new char[] { ' ', '\n', '\r', 'A', 'V' });
                        voltToConvert = voltageStr.Trim(new char[] { ' ', '\n', '\r', 'A', 'V' });
                        switch (g_Series)
                        {
                            case E_Series.ps_2280S:
                                currentTrimmed = currentToConvert;
                                voltTrimmed = voltToConvert;
                                break;
                            // For the 2400 standard series the second field is taken as current
                            // and the first as voltage.
                            case E_Series.smu_2400_std:
                                currentTrimmed = voltToConvert;
                                voltTrimmed = currentToConvert;
                                break;
                            // The 2400 graph reply is the reading and then the source value. When
                            // sourcing current, the reading is voltage, so the fields swap.
                            case E_Series.smu_2400_graph:
                                if (g_Sourcing == E_Sourcing.voltage)
                                {
                                    currentTrimmed = currentToConvert;
                                    voltTrimmed = voltToConvert;
                                }
                                else if (g_Sourcing == E_Sourcing.current)
                                {
                                    currentTrimmed = voltToConvert;
                                    voltTrimmed = currentToConvert;
                                }
                                break;
                            case E_Series.smu_2600:
                                currentTrimmed = currentToConvert;
                                voltTrimmed = voltToConvert;
                                break;
                        }
                        // The reply is in amps and is shown in mA with five decimals, so 0.002 A
                        // gives 2 mA shown as "2.00000".
                        if (double.TryParse(currentTrimmed, out currentReturned))
                        {
                            readCurr_mA = currentReturned * 1000.0;
                            currentString = string.Format("{0:n5}", readCurr_mA);
                            toCalcResistance = true;
                        }
                        else
                        {
                            currentString = "Err";
                        }
                        if (double.TryParse(voltTrimmed, out readVolts))
                        {
                            voltageString = string.Format("{0:n5}", readVolts);
                            toCalcPower = true;
                        }
                        else
                        {
                            voltageString = "Err";
                        }
                        // IV points skip power and resistance.
                        if (!ivCurve_)
                        {
                            if (toCalcResistance && toCalcPower)
                            {
                                // readCurr_mA is already in mA, so mA × V × 1000 gives µW, the unit the
                                // power labels show. For example, 2 mA at 3 V gives 6000 here.
                                calcPower_mW = readCurr_mA * readVolts * 1000.0;
                                powerString = string.Format("{0:n3}", calcPower_mW);
                                // Zero current gives a label instead of a division; otherwise 3 V
                                // over 0.002 A gives 1500 ohms.
                                if (currentReturned == 0.0)
                                {
                                    calcResistance = 0.0;
                                    resistanceString = "Zero Current";
                                }
                                else
                                {
                                    calcResistance = readVolts / currentReturned;
                                    resistanceString = string.Format("{0:n3}", calcResistance);
                                }
                            }
                            else
                            {
                                powerString = "";
                                resistanceString = "";
                            }
                        }
                    }
                    // IV readings go to the pInstIv plot when its form is loaded; otherwise they
                    // are dropped.
                    if (ivCurve_)
                    {
                        if (pInstIv.g_FLoaded)
                        {
                            if (pInstIv.g_Form.InvokeRequired)
                            {
                                MethodInvoker delAddPoint = delegate
                                {
                                    pInstIv.g_Form.PlotReturnedPoint(readVolts, readCurr_mA);
                                };
                                // BeginInvoke posts to the UI thread without waiting, so the
                                // receive task can finish before the plot updates.
                                uMain.VUi.BeginInvoke(delAddPoint);
                            }
                            else
                            {
                                pInstIv.g_Form.PlotReturnedPoint(readVolts, readCurr_mA);
                            }
                        }
                    }
                    else
                    {
                        // Label updates are marshalled to the UI thread through uMain.VUi.
                        if (uMain.VUi.InvokeRequired)
                        {
                            MethodInvoker delDisplayData = delegate
                            {
                                displayData(currentString, voltageString, powerString, resistanceString);
                            };
                            uMain.VUi.BeginInvoke(delDisplayData);
                        }
                        else
                        {
                            displayData(currentString, voltageString, powerString, resistanceString);
                        }
                    }
                }
                catch (Exception ex)
                {
                    pException.ProcessException(ex);
                }
            });
        }

        /// <summary>
        /// Runs on the UI thread and stores each string through its setter, which also updates the
        /// form when it is loaded.
        /// </summary>
        private static void displayData(string currentStr_, string voltageStr_, string powerStr_, string resistanceStr_)
        {
            try
            {
                Set_CurrentText(currentStr_);
                Set_VoltageText(voltageStr_);
                Set_PowerText(powerStr_);
                Set_ResistanceText(resistanceStr_);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex);
            }
        }

        /// <summary>
        /// Blocking read of the interlock reply; both flags are cleared first.
        /// g_InterlockReadSuccess becomes true only for an exact expected answer ("1" or "0", or
        /// "smu.ON" or "smu.OFF" on tsp), or, on the 2600, for any parseable number, whose bit 11
        /// decides tripped. Anything else leaves both flags false.
        /// </summary>
        private static void receiveInterlock()
        {
            byte[] bytes = null;
            string rx = "";
            double interlock = 0.0;
            try
            {
                g_InterlockReadSuccess = false;
                g_InterlockTripped = false;
                if (g_NiVisaInst.ReceiveBytes(out bytes) == E_CmdReturn.success)
                {
                    if (bytes != null)
                    {
                        if (bytes.Length > 0)
                        {
                            // Trailing line feeds are removed before the exact, case-insensitive
                            // comparison.
                            rx = Encoding.ASCII.GetString(bytes, 0, bytes.Length).Trim(new char[] { '\n' });
                            switch (g_Series)
                            {
                                case E_Series.ps_2280S:
                                    break;
                                case E_Series.smu_2400_std:
                                    if (string.Equals(rx, "1", StringComparison.OrdinalIgnoreCase))
                                    {
                                        g_InterlockReadSuccess = true;
                                        g_InterlockTripped = true;
                                    }
                                    else if (string.Equals(rx, "0", StringComparison.OrdinalIgnoreCase))
                                    {
                                        g_InterlockReadSuccess = true;
                                        g_InterlockTripped = false;
                                    }
                                    break;
                                case E_Series.smu_2400_graph:
                                    if (g_Protocol == E_Protocol.scpi)
                                    {
                                        if (string.Equals(rx, "1", StringComparison.OrdinalIgnoreCase))
                                        {
                                            g_InterlockReadSuccess = true;
                                            g_InterlockTripped = true;
                                        }
                                        else if (string.Equals(rx, "0", StringComparison.OrdinalIgnoreCase))
                                        {
                                            g_InterlockReadSuccess = true;
                                            g_InterlockTripped = false;
                                        }
                                    }
                                    else if (g_Protocol == E_Protocol.tsp)
                                    {
                                        if (string.Equals(rx, "smu.ON", StringComparison.OrdinalIgnoreCase))
                                        {
                                            g_InterlockTripped = true;
                                            g_InterlockReadSuccess = true;
                                        }
                                        else if (string.Equals(rx, "smu.OFF", StringComparison.OrdinalIgnoreCase))
                                        {
                                            g_InterlockReadSuccess = true;
                                            g_InterlockTripped = false;
                                        }
                                    }
                                    break;
                                case E_Series.smu_2600:
                                    if (double.TryParse(rx, out interlock))
                                    {
                                        // Convert.ToUInt16 rounds the parsed value and throws for
                                        // negatives or values above 65535; the throw is caught
                                        // below and reported, leaving both flags false.
                                        if (uUtility.IsUint16BitSet(Convert.ToUInt16(interlock), 11))
                                        {
                                            g_InterlockReadSuccess = true;
                                            g_InterlockTripped = true;
                                        }
                                        else
                                        {
                                            g_InterlockReadSuccess = true;
                                            g_InterlockTripped = false;
                                        }
                                    }
                                    break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex);
            }
        }

        /// <summary>
        /// Same pattern as receiveMeasurement: the task goes into p_PendingReceive so the next 2230
        /// or single-channel send waits for it.
        /// </summary>
        private static async void receiveMeasurement_2230()
        {
            try
            {
                p_PendingReceive = receiveMeasurement_2230_Task();
                await p_PendingReceive;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex);
            }
        }

        /// <summary>
        /// Parses the 2230 reply to the current and voltage queries. Splitting on commas and
        /// semicolons gives six fields: currents for CH1 to CH3, then voltages. For each enabled
        /// channel under a cycled pLitUi test or its own output test, it derives mA, V, power and
        /// resistance text. Other channels keep null strings, which displayData_2230 skips by the
        /// same test.
        /// </summary>
        private static Task receiveMeasurement_2230_Task()
        {
            return Task.Run(() =>
            {
                char[] delimiters = new char[2];
                byte[] bytes = null;
                string[] arrRx = null;

                string[] readTrimmed = new string[6];
                string[] readCurr = new string[pInstChannels.MAX_NUM_CHANNELS];
                string[] readVolts = new string[pInstChannels.MAX_NUM_CHANNELS];
                double[] currReturned = new double[pInstChannels.MAX_NUM_CHANNELS];
                double[] readCurr_mA = new double[pInstChannels.MAX_NUM_CHANNELS];
                double[] readVolts_ = new double[pInstChannels.MAX_NUM_CHANNELS];
                bool[] convertCurrSuccessful = new bool[pInstChannels.MAX_NUM_CHANNELS];
                bool[] convertVoltsSuccessful = new bool[pInstChannels.MAX_NUM_CHANNELS];
                double[] calcPower_mW = new double[pInstChannels.MAX_NUM_CHANNELS];
                double[] calcResistance = new double[pInstChannels.MAX_NUM_CHANNELS];
                string[] currentStr = new string[pInstChannels.MAX_NUM_CHANNELS];
                string[] voltageStr = new string[pInstChannels.MAX_NUM_CHANNELS];
                string[] powerStr = new string[pInstChannels.MAX_NUM_CHANNELS];
                string[] resistanceStr = new string[pInstChannels.MAX_NUM_CHANNELS];
                int ch = 0;
                try
                {
                    if (g_NiVisaInst.ReceiveBytes(out bytes) != E_CmdReturn.success || bytes == null || bytes.Length == 0)
                    {
                        for (ch = 0; ch < (pInstChannels.MAX_NUM_CHANNELS); ch++)
                        {
                            currentStr[ch] = ""; voltageStr[ch] = ""; resistanceStr[ch] = ""; powerStr[ch] = "";
                        }
                    }
                    else
                    {
                        string rx = System.Text.Encoding.ASCII.GetString(bytes, 0, bytes.Length);
                        delimiters[0] = ',';
                        delimiters[1] = ';';
                        arrRx = rx.Split(delimiters);
                        // A reply with fewer than six fields throws here and nothing is displayed.
                        for (ch = 0; ch < 6; ch++)
                        {
                            readTrimmed[ch] = arrRx[ch].Substring(0, arrRx[ch].Length);
                            readTrimmed[ch] = readTrimmed[ch].Trim(new char[] { ' ', '\n', '\r', 'A', 'V' });
                        }
                        for (ch = 0; ch < (pInstChannels.MAX_NUM_CHANNELS); ch++)
                        {
                            if (pInstChannels.g_ChanEnable[ch])
                            {
                                //you dont expect to paste any data unless the test was started
                                if (((pLitUi.g_TestInProgress) && (pInstChannels.g_ChanCycle[ch])) || (pInstChannels.g_OutputTestInProgress[ch]))
                                {
                                    readCurr[ch] = readTrimmed[ch];
                                    // Current is shown in mA with three decimals, so 0.5 A gives
                                    // "500.000".
                                    if (double.TryParse(readCurr[ch], out currReturned[ch]))
                                    {
                                        readCurr_mA[ch] = currReturned[ch] * 1000.0;
                                        currentStr[ch] = string.Format("{0:n3}", readCurr_mA[ch]);
                                        convertCurrSuccessful[ch] = true;
                                    }
                                    else
                                    {
                                        currentStr[ch] = "Err";
                                    }
                                    // The voltage for channel ch sits three fields after its
                                    // current.
                                    readVolts[ch] = readTrimmed[3 + ch];
                                    if (double.TryParse(readVolts[ch], out readVolts_[ch]))
                                    {
                                        voltageStr[ch] = string.Format("{0:n6}", readVolts_[ch]);
                                        convertVoltsSuccessful[ch] = true;
                                    }
                                    else
                                    {
                                        voltageStr[ch] = "Err";
                                    }
                                    if (convertCurrSuccessful[ch] && convertVoltsSuccessful[ch])
                                    {
                                        // Scaled as in receiveMeasurement_Task: 0.5 A at 12 V
                                        // gives 500 × 12 × 1000 = 6,000,000.
                                        calcPower_mW[ch] = readCurr_mA[ch] * readVolts_[ch] * 1000.0;
                                        powerStr[ch] = string.Format("{0:n3}", calcPower_mW[ch]);
                                        if (currReturned[ch] == 0.0)
                                        {
                                            calcResistance[ch] = 0.0;
                                            resistanceStr[ch] = "Zero Current";
                                        }
                                        else
                                        {
                                            calcResistance[ch] = readVolts_[ch] / currReturned[ch];
                                            resistanceStr[ch] = string.Format("{0:n3}", calcResistance[ch]);
                                        }
                                    }
                                    else
                                    {
                                        powerStr[ch] = "";
                                        resistanceStr[ch] = "";
                                    }
                                }
                            }
                        }
                        if (uMain.VUi.InvokeRequired)
                        {
                            MethodInvoker delDisplayData = delegate
                            {
                                displayData_2230(currentStr, voltageStr, powerStr, resistanceStr);
                            };
                            uMain.VUi.BeginInvoke(delDisplayData);
                        }
                        else
                        {
                            displayData_2230(currentStr, voltageStr, powerStr, resistanceStr);
                        }
                    }
                }
                catch (Exception ex)
                {
                    pException.ProcessException(ex);
                }
            });
        }

        /// <summary>
        /// Runs on the UI thread and pushes each shown channel's texts into pInstChannels, using
        /// the same enable and test checks as the parse.
        /// </summary>
        private static void displayData_2230(string[] currentStr_, string[] voltageStr_, string[] powerStr_, string[] resistanceStr_)
        {
            int ch = 0;
            try
            {
                for (ch = 0; ch < (pInstChannels.MAX_NUM_CHANNELS); ch++)
                {
                    if (pInstChannels.g_ChanEnable[ch])
                    {
                        //you dont expect to paste any data unless the test was started
                        if (((pLitUi.g_TestInProgress) && (pInstChannels.g_ChanCycle[ch])) || (pInstChannels.g_OutputTestInProgress[ch]))
                        {
                            pInstChannels.Set_CurrentText(ch, currentStr_[ch]);
                            pInstChannels.Set_VoltageText(ch, voltageStr_[ch]);
                            pInstChannels.Set_PowerText(ch, powerStr_[ch]);
                            pInstChannels.Set_ResistanceText(ch, resistanceStr_[ch]);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex);
            }
        }

        /// <summary>
        /// Returns true, after telling the user, when the voltage settings must be refused. That is
        /// when either level's magnitude exceeds g_SourceVoltMaxVolt, or either exceeds 30 V while
        /// currentLimit_mA_ is above g_SourceVoltMaxCurLim_mA. With that cap at 5, levels of 40 V
        /// and 0 V with a 10 mA limit are refused. Errors return false.
        /// </summary>
        public static bool CheckSourcingVoltageSafety(double currentLimit_mA_)
        {
            try
            {
                if ((Math.Abs(g_VoltageHigh) > pInstSafety.g_SourceVoltMaxVolt) ||
                    (Math.Abs(g_VoltageLow) > pInstSafety.g_SourceVoltMaxVolt))
                {
                    uUtility.ShowInfoMessage("The high or low sourcing voltage exceeds the maximum of +/- " + pInstSafety.g_SourceVoltMaxVolt.ToString() + " V.", "Check Sourcing Voltage Safety");
                    return true;
                }
                if (((Math.Abs(g_VoltageHigh) > 30.0) || (Math.Abs(g_VoltageLow) > 30.0)))
                {
                    if (currentLimit_mA_ > pInstSafety.g_SourceVoltMaxCurLim_mA)
                    {
                        uUtility.ShowInfoMessage("The high or low sourcing voltage exceeds the safety limit of +/- " + 30.0.ToString() + " V and therefore the current limit cannot exceed " + pInstSafety.g_SourceVoltMaxCurLim_mA.ToString() + " mA.", "Check Sourcing Voltage Safety");
                        return true;
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex);
                return false;
            }
        }

        /// <summary>
        /// Returns true, after telling the user, when g_Current_mA exceeds g_SourceCurMaxCur_mA, or
        /// is above 5 mA while voltageLim_ exceeds g_SourceCurMaxVoltLim. With that cap at 20, 6 mA
        /// with a 50 V limit is refused. Errors return false.
        /// </summary>
        public static bool CheckSourcingCurrentSafety(double voltageLim_)
        {
            try
            {

                if (g_Current_mA > pInstSafety.g_SourceCurMaxCur_mA)
                {
                    uUtility.ShowInfoMessage("The sourcing current exceeds the maximum of " + pInstSafety.g_SourceCurMaxCur_mA.ToString() + " mA.", "Check Sourcing Current Safety");
                    return true;
                }
                if ((g_Current_mA > 5.0) && (voltageLim_ > pInstSafety.g_SourceCurMaxVoltLim))
                {
                    uUtility.ShowInfoMessage("The sourcing current limit exceeds the safety limit of +/- " + 5.0.ToString() + " mA and therefore the voltage limit cannot exceed " + pInstSafety.g_SourceCurMaxVoltLim.ToString() + " V.", "Check Sourcing Current Safety");
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex);
                return false;
            }
        }

        /// <summary>
        /// Each tick either sends one readMeas or stops the timer. Reading continues only while
        /// timed reads are enabled, a session is open, an output is on, no pLitUi test runs, and an
        /// output test, uSeq recording or pTmcUi test is active. Any other state disables the timer
        /// until something enables it again, as SetIni_TimedReadEnable does.
        /// </summary>
        private static void g_tmrTimedReadings_Tick(object sender, EventArgs e)
        {
            bool anyOutputsOn = false;
            bool anyOutputsTested = false;
            try
            {
                switch (g_Series)
                {
                    case E_Series.ps_2230:
                        // For the 2230, an output counts as on if any channel's is; reads cover
                        // all enabled channels.
                        anyOutputsOn = (pInstChannels.g_OutputState[0] == E_OutputState.stateOn) ||
                                       (pInstChannels.g_OutputState[1] == E_OutputState.stateOn) ||
                                       (pInstChannels.g_OutputState[2] == E_OutputState.stateOn);
                        anyOutputsTested = pInstChannels.g_OutputTestInProgress[0] || pInstChannels.g_OutputTestInProgress[1] || pInstChannels.g_OutputTestInProgress[2];
                        if (g_TimedReadEnable == false || g_SessionOpen == false || anyOutputsOn == false || pLitUi.g_TestInProgress == true)
                        {
                            g_tmrTimedReadings.Enabled = false;
                        }
                        else if ((anyOutputsTested == true) || uSeq.g_IsRecording || pTmcUi.g_TestInProgress)
                        {
                            SendInstCommand_2230(pInstChannels.E_ChanCommand.readMeas, pInstChannels.E_Channels.enabled);
                            return;
                        }
                        else
                        {
                            g_tmrTimedReadings.Enabled = false;
                        }
                        break;
                    default:
                        if (g_TimedReadEnable == false || g_SessionOpen == false || g_OutputState != E_OutputState.stateOn || pLitUi.g_TestInProgress == true)
                        {
                            g_tmrTimedReadings.Enabled = false;
                        }
                        else if ((g_OutputTestInProgress == true) || uSeq.g_IsRecording || pTmcUi.g_TestInProgress)
                        {
                            if ((g_OutputState == E_OutputState.stateOn) || (pInstSettings.g_OutputOffMode != pInstSettings.E_OutputOffMode.highImp))
                            {
                                SendInstCommand(E_Command.readMeas);
                            }
                        }
                        else
                        {
                            g_tmrTimedReadings.Enabled = false;
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex);
            }
        }

        /// <summary>
        /// Pushes the stored flags and reading texts onto the form, for use once the form exists.
        /// </summary>
        public static void Set_vInstUi()
        {
            Set_OpenRequired(g_OpenRequired);
            Set_SetupRequired(g_SetupRequired);
            Set_CurrentText(g_CurrentText);
            Set_VoltageText(g_VoltageText);
            Set_PowerText(g_PowerText);
            Set_ResistanceText(g_ResistanceText);
        }

        /// <summary>
        /// Stores the flag even without a form, so Set_vInstUi can show it later.
        /// </summary>
        public static void Set_OpenRequired(bool required_)
        {
            g_OpenRequired = required_;
            if (g_FLoaded)
            {
                g_Form.IlblOpenRequired_Visible = g_OpenRequired;
            }
        }

        public static void Set_SetupRequired(bool required_)
        {
            g_SetupRequired = required_;
            if (g_FLoaded)
            {
                g_Form.IlblSetupRequired_Visible = g_SetupRequired;
            }
        }

        /// <summary>
        /// Stores the text first, so a form opened later can be filled from g_CurrentText; the same
        /// pattern holds for the other reading setters below.
        /// </summary>
        public static void Set_CurrentText(string str_)
        {
            try
            {
                g_CurrentText = str_;
                if (g_FLoaded)
                {
                    g_Form.IlblReadCurrent_Text = g_CurrentText;
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex);
            }
        }

        public static void Set_VoltageText(string str_)
        {
            try
            {
                g_VoltageText = str_;
                if (g_FLoaded)
                {
                    g_Form.IlblReadVoltage_Text = g_VoltageText;
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex);
            }
        }

        public static void Set_PowerText(string str_)
        {
            try
            {
                g_PowerText = str_;
                if (g_FLoaded)
                {
                    g_Form.IlblCalcPower_Text = g_PowerText;
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex);
            }
        }

        public static void Set_ResistanceText(string str_)
        {
            try
            {
                g_ResistanceText = str_;
                if (g_FLoaded)
                {
                    g_Form.IlblCalcResistance_Text = g_ResistanceText;
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex);
            }
        }

        /// <summary>
        /// Re-applies every stored setting through its setter, so the form controls match. The
        /// setters also raise setup-required and may close the session when the resource name
        /// changed.
        /// </summary>
        public static void SetIni_vInstUi()
        {
            try
            {
                SetIni_Resource(g_Resource);
                SetIni_EnableInst(g_EnableInst);
                SetIni_Model(g_Model);
                SetIni_Protocol(g_Protocol);
                SetIni_Sourcing(g_Sourcing);
                SetIni_Channel(g_Channel);
                SetIni_VoltageHigh(g_VoltageHigh);
                SetIni_VoltageLow(g_VoltageLow);
                SetIni_CurrentLimit(g_CurrentLimit_mA);
                SetIni_CurrentRange(g_CurrentRange_mA);
                SetIni_Current(g_Current_mA);
                SetIni_VoltageLimit(g_VoltageLimit);
                SetIni_VoltageRange(g_VoltageRange);
                SetIni_TimedReadEnable(g_TimedReadEnable);
                SetIni_TimedReadRate(g_TimedReadRate);
                SetIni_LockinTestReadEnable(g_LockinTestReadEnable);
                SetIni_LockinTestReadDelay(g_LockinTestReadDelay);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex);
            }
        }

        /// <summary>
        /// Clamps res_ into g_ResList: no list or an empty one gives -1, and a negative index or
        /// one past the end gives 0, so 5 in a three-entry list gives 0. If the selected name
        /// differs from p_PriorResStr or is empty, an open session is closed and the open and setup
        /// flags are raised.
        /// </summary>
        public static void SetIni_Resource(Int32 res_)
        {
            string val = "";
            try
            {
                if (g_ResList == null)
                {
                    g_Resource = -1;
                }
                else
                {
                    if (g_ResList.Count == 0)
                    {
                        g_Resource = -1;
                    }
                    else if (res_ < 0)
                    {
                        g_Resource = 0;
                    }
                    else if (res_ < g_ResList.Count)
                    {
                        g_Resource = res_;
                    }
                    else if (res_ >= g_ResList.Count)
                    {
                        g_Resource = 0;
                    }
                    if (g_FLoaded)
                    {
                        g_Form.IcboResource_SelectedIndex = g_Resource;
                    }
                    if ((g_Resource >= 0) && (g_Resource < g_ResList.Count))
                    {
                        val = g_ResList[g_Resource];
                    }
                }
                // A null list or a blank name also forces the close, so a session never stays open
                // without a matching selection.
                if ((g_ResList == null) || (val == "") || (val != p_PriorResStr))
                {
                    if (g_SessionOpen == true)
                    {
                        g_NiVisaInst.CloseSession();
                        g_SessionOpen = false;
                        Set_OpenRequired(true);
                        if (g_Series == E_Series.ps_2230)
                        {
                            pInstChannels.Set_SetupRequired(true);
                        }
                        else
                        {
                            Set_SetupRequired(true);
                        }
                    }
                }
                p_PriorResStr = val;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex);
            }
        }

        public static void SetIni_EnableInst(bool newEnable_)
        {
            try
            {
                g_EnableInst = newEnable_;
                if (g_FLoaded)
                {
                    g_Form.IchkEnableInst_Checked = g_EnableInst;
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex);
            }
        }

        /// <summary>
        /// Stores the model, selects it in the combo by enum value, flags setup when it changed,
        /// then rederives g_Series. The setup flag goes to the series that was active before the
        /// change, because determineSeriesFromModel runs last.
        /// </summary>
        public static void SetIni_Model(E_Model model_)
        {
            E_Model currModel = E_Model._2230;
            try
            {
                currModel = g_Model;
                g_Model = model_;
                if (g_FLoaded)
                {
                    g_Form.IcboModel_SelectedIndex = (int)(g_Model);
                }
                if (g_Model != currModel)
                {
                    if (g_Series == E_Series.ps_2230)
                    {
                        pInstChannels.Set_SetupRequired(true);
                    }
                    else
                    {
                        Set_SetupRequired(true);
                    }
                }
                determineSeriesFromModel();
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex);
            }
        }

        /// <summary>
        /// Like SetIni_Model for the protocol. It also recalculates the maximum pulse frequency
        /// shown by pLitSetup, since the measure decision depends on the protocol.
        /// </summary>
        public static void SetIni_Protocol(E_Protocol protocol_)
        {
            E_Protocol currProtocol = E_Protocol.scpi;
            try
            {
                currProtocol = g_Protocol;
                g_Protocol = protocol_;
                if (g_FLoaded)
                {
                    g_Form.IcboProtocol_SelectedIndex = (int)(g_Protocol);
                }
                if (g_Protocol != currProtocol)
                {
                    if (g_Series == E_Series.ps_2230)
                    {
                        pInstChannels.Set_SetupRequired(true);
                    }
                    else
                    {
                        Set_SetupRequired(true);
                    }
                }
                pLitSetup.CalcAndDisplayPulseMaxFreq();
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex);
            }
        }

        /// <summary>
        /// Non-2230 series need a new setup after a sourcing change. The form shows the matching
        /// radio button and enables only that group.
        /// </summary>
        public static void SetIni_Sourcing(E_Sourcing sourcing_)
        {
            try
            {
                g_Sourcing = sourcing_;
                if (g_Series != E_Series.ps_2230)
                {
                    Set_SetupRequired(true);
                }
                if (g_FLoaded)
                {
                    g_Form.IradSourceVoltage_Checked = (g_Sourcing == E_Sourcing.voltage);
                    g_Form.IradSourceCurrent_Checked = (g_Sourcing == E_Sourcing.current);
                    g_Form.IgrpSourceVoltage_Enabled = (g_Sourcing == E_Sourcing.voltage);
                    g_Form.IgrpSourceCurrent_Enabled = (g_Sourcing == E_Sourcing.current);
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex);
            }
        }

        /// <summary>
        /// Changing the 2600 channel needs a new setup so commands go to the new prefix; the form
        /// radio buttons follow.
        /// </summary>
        public static void SetIni_Channel(E_Channel channel_)
        {
            try
            {
                g_Channel = channel_;
                if (g_Series != E_Series.ps_2230)
                {
                    Set_SetupRequired(true);
                }
                if (g_FLoaded)
                {
                    g_Form.IradChannelA_Checked = (g_Channel == E_Channel.chan_a);
                    g_Form.IradChannelB_Checked = (g_Channel == E_Channel.chan_b);
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex);
            }
        }

        /// <summary>
        /// Stores the level and marks setup required for non-2230 series. The control's maximum is
        /// widened first, so setting the minimum never conflicts with the old maximum; then the
        /// real limits, decimals, step and value are applied. A loaded IV form refreshes its
        /// voltage steps.
        /// </summary>
        public static void SetIni_VoltageHigh(double val_)
        {
            try
            {
                g_VoltageHigh = val_;
                if (g_Series != E_Series.ps_2230)
                {
                    Set_SetupRequired(true);
                }
                if (g_FLoaded)
                {
                    g_Form.InudVoltageHigh_Maximum = decimal.MaxValue;
                    g_Form.InudVoltageHigh_Minimum = (decimal)VOLTAGE_MIN;
                    g_Form.InudVoltageHigh_Maximum = (decimal)VOLTAGE_MAX;
                    g_Form.InudVoltageHigh_DecimalPlaces = VOLTAGE_DEC;
                    g_Form.InudVoltageHigh_Increment = (decimal)VOLTAGE_INC;
                    g_Form.InudVoltageHigh_Value = (decimal)(g_VoltageHigh);
                }
                if (pInstIv.g_FLoaded)
                {
                    pInstIv.SetIni_VoltSteps(pInstIv.g_VoltSteps);
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex);
            }
        }

        /// <summary>
        /// Same as SetIni_VoltageHigh for the low level.
        /// </summary>
        public static void SetIni_VoltageLow(double val_)
        {
            try
            {
                g_VoltageLow = val_;
                if (g_Series != E_Series.ps_2230)
                {
                    Set_SetupRequired(true);
                }
                if (g_FLoaded)
                {
                    g_Form.InudVoltageLow_Maximum = decimal.MaxValue;
                    g_Form.InudVoltageLow_Minimum = (decimal)VOLTAGE_MIN;
                    g_Form.InudVoltageLow_Maximum = (decimal)VOLTAGE_MAX;
                    g_Form.InudVoltageLow_DecimalPlaces = VOLTAGE_DEC;
                    g_Form.InudVoltageLow_Increment = (decimal)VOLTAGE_INC;
                    g_Form.InudVoltageLow_Value = (decimal)(g_VoltageLow);
                }
                if (pInstIv.g_FLoaded)
                {
                    pInstIv.SetIni_VoltSteps(pInstIv.g_VoltSteps);
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex);
            }
        }

        /// <summary>
        /// Stores the limit in mA and marks setup required; the control limits are applied in the
        /// same widen-then-set order as the voltage controls.
        /// </summary>
        public static void SetIni_CurrentLimit(double val_)
        {
            try
            {
                g_CurrentLimit_mA = val_;
                if (g_Series != E_Series.ps_2230)
                {
                    Set_SetupRequired(true);
                }
                if (g_FLoaded)
                {
                    g_Form.InudCurrentLimit_Maximum = decimal.MaxValue;
                    g_Form.InudCurrentLimit_Minimum = (decimal)CURRENT_LIMIT_MA_MIN;
                    g_Form.InudCurrentLimit_Maximum = (decimal)CURRENT_LIMIT_MA_MAX;
                    g_Form.InudCurrentLimit_DecimalPlaces = CURRENT_LIMIT_MA_DEC;
                    g_Form.InudCurrentLimit_Increment = (decimal)CURRENT_LIMIT_MA_INC;
                    g_Form.InudCurrentLimit_Value = (decimal)(g_CurrentLimit_mA);
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex);
            }
        }

        /// <summary>
        /// Same widen-then-set pattern for the current range control.
        /// </summary>
        public static void SetIni_CurrentRange(double val_)
        {
            try
            {
                g_CurrentRange_mA = val_;
                if (g_Series != E_Series.ps_2230)
                {
                    Set_SetupRequired(true);
                }
                if (g_FLoaded)
                {
                    g_Form.InudCurrentRange_Maximum = decimal.MaxValue;
                    g_Form.InudCurrentRange_Minimum = (decimal)CURRENT_RANGE_MA_MIN;
                    g_Form.InudCurrentRange_Maximum = (decimal)CURRENT_RANGE_MA_MAX;
                    g_Form.InudCurrentRange_DecimalPlaces = CURRENT_RANGE_MA_DEC; 
                    g_Form.InudCurrentRange_Increment = (decimal)CURRENT_RANGE_MA_INC;
                    g_Form.InudCurrentRange_Value = (decimal)(g_CurrentRange_mA);
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex);
            }
        }

        /// <summary>
        /// Same pattern for the source current control.
        /// </summary>
        public static void SetIni_Current(double val_)
        {
            try
            {
                g_Current_mA = val_;
                if (g_Series != E_Series.ps_2230)
                {
                    Set_SetupRequired(true);
                }
                if (g_FLoaded)
                {
                    g_Form.InudCurrent_Maximum = decimal.MaxValue;
                    g_Form.InudCurrent_Minimum = (decimal)CURRENT_MA_MIN;
                    g_Form.InudCurrent_Maximum = (decimal)CURRENT_MA_MAX;
                    g_Form.InudCurrent_DecimalPlaces = CURRENT_MA_DEC;  
                    g_Form.InudCurrent_Increment = (decimal)CURRENT_MA_INC;
                    g_Form.InudCurrent_Value = (decimal)(g_Current_mA);
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex);
            }
        }

        /// <summary>
        /// Same pattern for the voltage limit control.
        /// </summary>
        public static void SetIni_VoltageLimit(double val_)
        {
            try
            {
                g_VoltageLimit = val_;
                if (g_Series != E_Series.ps_2230)
                {
                    Set_SetupRequired(true);
                }
                if (g_FLoaded)
                {
                    g_Form.InudVoltageLimit_Maximum = decimal.MaxValue;
                    g_Form.InudVoltageLimit_Minimum = (decimal)VOLTAGE_LIMIT_MIN;
                    g_Form.InudVoltageLimit_Maximum = (decimal)VOLTAGE_LIMIT_MAX;
                    g_Form.InudVoltageLimit_DecimalPlaces = VOLTAGE_LIMIT_DEC;
                    g_Form.InudVoltageLimit_Increment = (decimal)VOLTAGE_LIMIT_INC;
                    g_Form.InudVoltageLimit_Value = (decimal)(g_VoltageLimit);
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex);
            }
        }

        /// <summary>
        /// Same pattern for the voltage range control.
        /// </summary>
        public static void SetIni_VoltageRange(double val_)
        {
            try
            {
                g_VoltageRange = val_;
                if (g_Series != E_Series.ps_2230)
                {
                    Set_SetupRequired(true);
                }
                if (g_FLoaded)
                {
                    g_Form.InudVoltageRange_Maximum = decimal.MaxValue;
                    g_Form.InudVoltageRange_Minimum = (decimal)VOLTAGE_RANGE_MIN;
                    g_Form.InudVoltageRange_Maximum = (decimal)VOLTAGE_RANGE_MAX;
                    g_Form.InudVoltageRange_DecimalPlaces = VOLTAGE_RANGE_DEC;
                    g_Form.InudVoltageRange_Increment = (decimal)VOLTAGE_RANGE_INC;
                    g_Form.InudVoltageRange_Value = (decimal)(g_VoltageRange);
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex);
            }
        }

        /// <summary>
        /// Starts the timer only when timed reads are enabled, some output is on and an output
        /// test, uSeq recording or pTmcUi test is running; otherwise it stops it. For the 2230 the
        /// three channel states and tests are checked.
        /// </summary>
        public static void SetIni_TimedReadEnable(bool newEnable_)
        {
            bool isAnyOutputOn = false;
            try
            {
                g_TimedReadEnable = newEnable_;
                switch (g_Series)
                {
                    case E_Series.ps_2230:
                        isAnyOutputOn = (pInstChannels.g_OutputState[0] == E_OutputState.stateOn) || (pInstChannels.g_OutputState[1] == E_OutputState.stateOn) || (pInstChannels.g_OutputState[2] == E_OutputState.stateOn);
                        if ((g_TimedReadEnable == true) && (isAnyOutputOn))
                        {
                            if ((pInstChannels.g_OutputTestInProgress[0]) || (pInstChannels.g_OutputTestInProgress[1]) || (pInstChannels.g_OutputTestInProgress[2]) || uSeq.g_IsRecording || pTmcUi.g_TestInProgress)
                            {
                                g_tmrTimedReadings.Enabled = true;
                            }
                            else
                            {
                                g_tmrTimedReadings.Enabled = false;
                            }
                        }
                        else
                        {
                            g_tmrTimedReadings.Enabled = false;
                        }
                        break;
                    default:
                        if ((g_TimedReadEnable == true) && (g_OutputState == E_OutputState.stateOn))
                        {
                            if ((g_OutputTestInProgress) || uSeq.g_IsRecording || pTmcUi.g_TestInProgress)
                            {
                                g_tmrTimedReadings.Enabled = true;
                            }
                            else
                            {
                                g_tmrTimedReadings.Enabled = false;
                            }
                        }
                        else
                        {
                            g_tmrTimedReadings.Enabled = false;
                        }
                        break;
                }
                 if (g_FLoaded)
                {
                    g_Form.IchkTimedReadEnable_Checked = g_TimedReadEnable;
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex);
            }
        }

        /// <summary>
        /// The interval is 1000 / rate ms, so 2 Hz gives 500 ms. A rate of 0 throws in the division
        /// after g_TimedReadRate is stored; pException reports it and the interval keeps its old
        /// value.
        /// </summary>
        public static void SetIni_TimedReadRate(int val_)
        {
            try
            {
                g_TimedReadRate = val_;
                g_tmrTimedReadings.Interval = 1000 / g_TimedReadRate;
                if (g_FLoaded)
                {
                    g_Form.InudTimedReadRate_Maximum = decimal.MaxValue;
                    g_Form.InudTimedReadRate_Minimum = 1;
                    
                    g_Form.InudTimedReadRate_Maximum = (decimal)TIMED_READ_RATE_HZ_MAX;
                    g_Form.InudTimedReadRate_Value = g_TimedReadRate;
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex);
            }
        }

        public static void SetIni_LockinTestReadEnable(bool newEnable_)
        {
            try
            {
                g_LockinTestReadEnable = newEnable_;
                if (g_FLoaded)
                {
                    g_Form.IchkLockinTestReadEnable_Checked = g_LockinTestReadEnable;
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex);
            }
        }

        /// <summary>
        /// Stores the delay and shows it in a control limited to 0 to 100, widened first like the
        /// other numeric controls.
        /// </summary>
        public static void SetIni_LockinTestReadDelay(int val_)
        {
            try
            {
                g_LockinTestReadDelay = val_;
                if (g_FLoaded)
                {
                    g_Form.InudLockinTestReadDelay_Maximum = decimal.MaxValue;
                    g_Form.InudLockinTestReadDelay_Minimum = 0;
                    g_Form.InudLockinTestReadDelay_Maximum = LOCKIN_TEST_READ_DELAY_MAX;
                    g_Form.InudLockinTestReadDelay_Value = g_LockinTestReadDelay;
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex);
            }
        }

        /// <summary>
        /// Win32 INI read: copies the value for Section and Key into RetVal, up to Size characters,
        /// and returns the count copied. Default is used when the key is missing.
        /// </summary>
        [DllImport("kernel32", EntryPoint = "GetPrivateProfileString")]
        private static extern Int32 GetPrivateProfileString(String Section, String Key, String Default, StringBuilder RetVal, Int32 Size, String FilePath);

        //if the section does not exist, then it is created with the key and val in it. if they key does not exist, then it is  created with the value val_.
        [DllImport("kernel32", EntryPoint = "WritePrivateProfileString")]
        private static extern int WritePrivateProfileString(string section, string key, string val, string filePath);

        [DllImport("Kernel32.dll", EntryPoint = "QueryPerformanceCounter")]
        private static extern bool QueryPerformanceCounter(out long lpPerformanceCount);

        [DllImport("Kernel32.dll", EntryPoint = "QueryPerformanceFrequency")]
        private static extern bool QueryPerformanceFrequency(out long lpFrequency);

        /// <summary>
        /// Writes every setting to the Inst section of filename_. Enums are written as integers,
        /// bools as "True" or "False", and doubles in the current culture's format; LoadINI reads
        /// them back through uUtility checks.
        /// </summary>
        public static void SaveINI(string filename_)
        {
            try
            {
                WritePrivateProfileString("Inst", "Resource", g_Resource.ToString(), filename_);
                WritePrivateProfileString("Inst", "EnableInst", g_EnableInst.ToString(), filename_);
                WritePrivateProfileString("Inst", "Model", ((int)g_Model).ToString("d"), filename_);
                WritePrivateProfileString("Inst", "Protocol", ((int)g_Protocol).ToString("d"), filename_);
                WritePrivateProfileString("Inst", "Sourcing", ((int)g_Sourcing).ToString("d"), filename_);
                WritePrivateProfileString("Inst", "Channel", ((int)g_Channel).ToString("d"), filename_);
                WritePrivateProfileString("Inst", "VoltsStateHi", g_VoltageHigh.ToString(), filename_);
                WritePrivateProfileString("Inst", "VoltsStateLow", g_VoltageLow.ToString(), filename_);
                WritePrivateProfileString("Inst", "CurrLimit", g_CurrentLimit_mA.ToString(), filename_);
                WritePrivateProfileString("Inst", "CurrentRange", g_CurrentRange_mA.ToString(), filename_);
                WritePrivateProfileString("Inst", "Current", g_Current_mA.ToString(), filename_);
                WritePrivateProfileString("Inst", "VoltageLimit", g_VoltageLimit.ToString(), filename_);
                WritePrivateProfileString("Inst", "VoltageRange", g_VoltageRange.ToString(), filename_);
                WritePrivateProfileString("Inst", "TimedReadEnable", g_TimedReadEnable.ToString(), filename_);
                WritePrivateProfileString("Inst", "TimedReadRate", g_TimedReadRate.ToString(), filename_);
                WritePrivateProfileString("Inst", "LockinTestReadEnable", g_LockinTestReadEnable.ToString(), filename_);
                WritePrivateProfileString("Inst", "LockinTestReadDelay", g_LockinTestReadDelay.ToString(), filename_);
                WritePrivateProfileString("Inst", "WindowTop", g_WindowTop.ToString(), filename_);
                WritePrivateProfileString("Inst", "WindowLeft", g_WindowLeft.ToString(), filename_);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex);
            }
        }

        /// <summary>
        /// Reads the Inst section straight into the g_ fields, bypassing the SetIni setters, so the
        /// form and setup flags are not touched; SetIni_vInstUi can apply the values afterwards.
        /// Each value is checked by uUtility against the constants above. The level, limit and
        /// range values come from pInstStartup instead when its matching enable flag is set.
        /// </summary>
        public static void LoadINI(string filename_, bool loadWindowPos_, bool loadSerialNumbers_ = true)
        {
            StringBuilder returnedString = null;
            int getlen = 0;
            try
            {
                // One 50-character buffer is reused for every key; getlen gives the valid length
                // for FormatReturnedString.
                returnedString = new StringBuilder(50);

                getlen = Convert.ToInt32(GetPrivateProfileString("Inst", "EnableInst", "", returnedString, 50, filename_));
                g_EnableInst = uUtility.CheckBoolean(uINI.FormatReturnedString(returnedString, getlen), "Instrument: Enable", false, true, true);
                getlen = Convert.ToInt32(GetPrivateProfileString("Inst", "Model", "", returnedString, 50, filename_));
                // The model is checked against 0 (_2230) to 20 (_2657), with _2450 as the default.
                g_Model =(E_Model)(uUtility.CheckInt32Range(uINI.FormatReturnedString(returnedString, getlen), "Instrument: Model", Convert.ToInt32(E_Model._2230),Convert.ToInt32(E_Model._2657), Convert.ToInt32(E_Model._2450), true, true));
                getlen = Convert.ToInt32(GetPrivateProfileString("Inst", "Protocol", "", returnedString, 50, filename_));
                g_Protocol = (E_Protocol)(uUtility.CheckInt32Range(uINI.FormatReturnedString(returnedString, getlen), "Instrument: Protocol", Convert.ToInt32(E_Protocol.scpi), Convert.ToInt32( E_Protocol.tsp), Convert.ToInt32( E_Protocol.tsp), true, true));
                getlen = Convert.ToInt32(GetPrivateProfileString("Inst", "Sourcing", "", returnedString, 50, filename_));
                g_Sourcing = (E_Sourcing)(uUtility.CheckInt32Range(uINI.FormatReturnedString(returnedString, getlen), "Instrument: Sourcing", Convert.ToInt32( E_Sourcing.voltage),Convert.ToInt32( E_Sourcing.current), Convert.ToInt32(E_Sourcing.voltage), true, true));
                getlen = Convert.ToInt32(GetPrivateProfileString("Inst", "Channel", "", returnedString, 50, filename_));
                g_Channel =(E_Channel)( uUtility.CheckInt32Range(uINI.FormatReturnedString(returnedString, getlen), "Instrument: Channel", Convert.ToInt32(E_Channel.chan_a), Convert.ToInt32(E_Channel.chan_b), Convert.ToInt32(E_Channel.chan_a), true, true));
                if (pInstStartup.g_VoltageHighEnable)
                {
                    g_VoltageHigh = pInstStartup.g_VoltageHigh;
                }
                else
                {
                    getlen = Convert.ToInt32(GetPrivateProfileString("Inst", "VoltsStateHi", "", returnedString, 50, filename_));
                    g_VoltageHigh = uUtility.CheckDouble(uINI.FormatReturnedString(returnedString, getlen), "Instrument: Voltage High",VOLTAGE_MIN,VOLTAGE_MAX,VOLTAGE_DEFAULT, true, true);
                }
                if (pInstStartup.g_VoltageLowEnable)
                {
                    g_VoltageLow = pInstStartup.g_VoltageLow;
                }
                else
                {
                    getlen = Convert.ToInt32(GetPrivateProfileString("Inst", "VoltsStateLow", "", returnedString, 50, filename_));
                    g_VoltageLow = uUtility.CheckDouble(uINI.FormatReturnedString(returnedString, getlen), "Instrument: Voltage Low",VOLTAGE_MIN,VOLTAGE_MAX,VOLTAGE_DEFAULT, true, true);
                }
                if (pInstStartup.g_CurrentLimitEnable)
                {
                    g_CurrentLimit_mA = pInstStartup.g_CurrentLimit_mA;
                }
                else
                {
                    getlen = Convert.ToInt32(GetPrivateProfileString("Inst", "CurrLimit", "", returnedString, 50, filename_));
                    g_CurrentLimit_mA = uUtility.CheckDouble(uINI.FormatReturnedString(returnedString, getlen), "Instrument: Current Limit [mA]",CURRENT_LIMIT_MA_MIN,CURRENT_LIMIT_MA_MAX,CURRENT_LIMIT_MA_DEFAULT, true, true);
                }
                if (pInstStartup.g_CurrentRangeEnable)
                {
                    g_CurrentRange_mA = pInstStartup.g_CurrentRange_mA;
                }
                else
                {
                    getlen = Convert.ToInt32(GetPrivateProfileString("Inst", "CurrentRange", "", returnedString, 50, filename_));
                    g_CurrentRange_mA = uUtility.CheckDouble(uINI.FormatReturnedString(returnedString, getlen), "Instrument: Current Range [mA]",CURRENT_RANGE_MA_MIN,CURRENT_RANGE_MA_MAX,CURRENT_RANGE_MA_DEFAULT, true, true);
                }
                if (pInstStartup.g_CurrentEnable)
                {
                    g_Current_mA = pInstStartup.g_Current_mA;
                }
                else
                {
                    getlen = Convert.ToInt32(GetPrivateProfileString("Inst", "Current", "", returnedString, 50, filename_));
                    g_Current_mA = uUtility.CheckDouble(uINI.FormatReturnedString(returnedString, getlen), "Instrument: Sourcing Current [mA]",CURRENT_MA_MIN,CURRENT_MA_MAX,CURRENT_MA_DEFAULT, true, true);
                }
                if (pInstStartup.g_VoltageLimitEnable)
                {
                    g_VoltageLimit= pInstStartup.g_VoltageLimit;
                }
                else
                {
                    getlen = Convert.ToInt32(GetPrivateProfileString("Inst", "VoltageLimit", "", returnedString, 50, filename_));
                    g_VoltageLimit = uUtility.CheckDouble(uINI.FormatReturnedString(returnedString, getlen), "Instrument: Voltage Limit",VOLTAGE_LIMIT_MIN,VOLTAGE_LIMIT_MAX,VOLTAGE_LIMIT_DEFAULT, true, true);
                }
                if (pInstStartup.g_VoltageRangeEnable)
                {
                    g_VoltageRange = pInstStartup.g_VoltageRange;
                }
                else
                {
                    getlen = Convert.ToInt32(GetPrivateProfileString("Inst", "VoltageRange", "", returnedString, 50, filename_));
                    g_VoltageRange = uUtility.CheckDouble(uINI.FormatReturnedString(returnedString, getlen), "Instrument: Voltage Range",VOLTAGE_RANGE_MIN,VOLTAGE_RANGE_MAX,VOLTAGE_RANGE_DEFAULT, true, true);
                }
                getlen = Convert.ToInt32(GetPrivateProfileString("Inst", "TimedReadEnable", "", returnedString, 50, filename_));
                g_TimedReadEnable = uUtility.CheckBoolean(uINI.FormatReturnedString(returnedString, getlen), "Instrument: Timed Read Enable", false, true, true);
                getlen = Convert.ToInt32(GetPrivateProfileString("Inst", "TimedReadRate", "", returnedString, 50, filename_));
                g_TimedReadRate = uUtility.CheckInt32Range(uINI.FormatReturnedString(returnedString, getlen), "Instrument: Timed Read Rate", TIMED_READ_RATE_HZ_MIN,TIMED_READ_RATE_HZ_MAX,TIMED_READ_RATE_HZ_DEFAULT, true, true);
                getlen = Convert.ToInt32(GetPrivateProfileString("Inst", "LockinTestReadEnable", "", returnedString, 50, filename_));
                g_LockinTestReadEnable = uUtility.CheckBoolean(uINI.FormatReturnedString(returnedString, getlen), "Instrument: Lock-in Test Read Enable", false, true, true);
                getlen = Convert.ToInt32(GetPrivateProfileString("Inst", "LockinTestReadDelay", "", returnedString, 50, filename_));
                g_LockinTestReadDelay = uUtility.CheckInt32Range(uINI.FormatReturnedString(returnedString, getlen), "Instrument: Lock-in Test Read Delay", LOCKIN_TEST_READ_DELAY_MIN, LOCKIN_TEST_READ_DELAY_MAX, LOCKIN_TEST_READ_DELAY_DEFAULT, true, true);
                if (loadWindowPos_)
                {
                    getlen = Convert.ToInt32(GetPrivateProfileString("Inst", "WindowTop", "", returnedString, 50, filename_));
                    // Window position is limited to the primary screen's size less 100 pixels,
                    // with 0 as the default.
                    g_WindowTop = uUtility.CheckInt32Range(uINI.FormatReturnedString(returnedString, getlen), "Instrument: Top", 0, (Screen.PrimaryScreen.Bounds.Height - 100), 0, false, true);
                    getlen = Convert.ToInt32(GetPrivateProfileString("Inst", "WindowLeft", "", returnedString, 50, filename_));
                    g_WindowLeft = uUtility.CheckInt32Range(uINI.FormatReturnedString(returnedString, getlen), "Instrument: Left", 0, (Screen.PrimaryScreen.Bounds.Width - 100),0, false, true);
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex);
            }
        }

        /// <summary>
        /// Result of every send; callers treat only success as good. In this class, disabled comes
        /// from the licence check, sessionClosed from a closed session, busy from the in-progress
        /// flag, and unknownErr from a caught exception.
        /// </summary>
        public enum E_CmdReturn { success, disabled, sessionClosed, protocolUnsupported, busy, writeErr, readErr, unknownErr };
    }
}
