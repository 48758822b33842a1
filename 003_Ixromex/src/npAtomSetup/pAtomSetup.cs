/*
 * Drives a camera core over one serial port and runs its shutter touchup calibration. Callers
 * queue operations with RequestProcess; a Windows Forms timer drains that list one entry at a time
 * through runProcessPump. g_ProcessActive blocks the next start, and every step rechecks it to
 * detect an abort. Each camera exchange goes through RequestReadWrite, which retries ReadWrite;
 * ReadWrite adds a CRC to the command, waits a minimum gap after the previous port call, and
 * parses the reply into shared fields and form labels. A touchup sums frames fed in by
 * AddTouchupImage, filters them into offset images kept in bounded queues, and TouchupOffset_Apply
 * subtracts their average under a lock.
 */
using System;
using System.Collections.Generic;
using System.Linq;             // to access ElementAt on the offset queues
using System.Windows.Forms;
using System.Threading.Tasks;

using System.IO.Ports;                     // to access com ports
using System.Text;                         // to access StringBuilder for ini file
using System.Runtime.InteropServices;      // to access external dlls for ini file

using Ixromex.npException;
using Ixromex.npMessages;
using Ixromex.npProgress;
using Ixromex.npCalibration;      // to access g_UseLens
using Ixromex.npPerformance;      // to access g_TouchupLock
using Ixromex.npCamOperation;     // to access g_SetDetParamsCounts
using Ixromex.npAtomSettings;     // to access g_SerPortBaudEnum, g_ComPortName, g_UniformShutterTouchups, g_UniformShutterTouchupLevel

using Ixromex.nvAtomSetup;       // to access vAtomSetup
using Ixromex.nuUtility;          // to access uUtility
using Ixromex.nuINI;              // to access uINI methods
using Ixromex.nuCom;              // to access g_NewDetTempRetrieved, ProcessDetectorTemp, CyclePower, E_ErrSource, g_ComOn, SetCyclePowerStartInterval, SetDetTempTimerInterval
using Ixromex.nuCal;              // to access g_ImageSizeX, g_ImageSizeY, g_LastTouchUpTemp, g_NumLenses, g_NumRanges, g_DetTempAvgC, SetTouchupRepeatTimerInterval, g_16BitResolution, g_milCalU16
using Ixromex.nuMil;              // to access g_milSystem
using Ixromex.nuGraphics;         // to access g_gcGraphics

using Matrox.MatroxImagingLibrary;   // to access Matrox DLLs

namespace Ixromex.npAtomSetup
    {
    /// <summary>
    /// All state is static and is shared by the UI thread, the process timer and the thread-pool
    /// task started in getCamTemp_Task. The only lock actually taken is p_Touchup_ThreadLock,
    /// around the touchup offset image. Every other coordination flag is a plain bool that is read
    /// and written without synchronisation.
    /// </summary>
    static class pAtomSetup
        {
        #region Constants, Enums, Variables

        #region - com port server -

        #region - constants -

        /// <summary>
        /// Defaults passed to the uUtility checks in LoadINI as the fallback for each serial timing
        /// key. The int members are milliseconds and the double members are seconds, matching the
        /// suffixes of the g_ fields they feed.
        /// </summary>
        public  const int    READ_WRITE_DELAY_DEFAULT              = 50;
        public  const int    READ_BUFFER_TIMEOUT_DEFAULT           = 500;
        public  const int    WRITE_BUFFER_TIMEOUT_DEFAULT          = 500;
        public  const int    READ_BUFF_FILL_TIMEOUT_DEFAULT        = 10;
        /// <summary>
        /// Half a second, which matches the 500 ms interval the static constructor gives the
        /// process timer before any setting is applied.
        /// </summary>
        public  const double PROCESS_TIMER_INTERVAL_DEFAULT        = 0.5;
        public  const double STOP_CAPTURE_TIMEOUT_DEFAULT          = 1;
        public  const double STOP_COM_TIMEOUT_DEFAULT              = 1;

        /// <summary>
        /// With these defaults, RequestReadWrite makes at most two outer passes. Its inner loop
        /// repeats a timed-out exchange up to three times. Both loops wait one second between
        /// tries.
        /// </summary>
        public  const int    READ_WRITE_FAIL_ATTEMPTS_DEFAULT      = 2;
        public  const double READ_WRITE_FAIL_REPEAT_DELAY_DEFAULT  = 1;
        public  const int    READ_TIMEOUT_ATTEMPTS_DEFAULT         = 3;
        public  const double READ_TIMEOUT_REPEAT_DELAY_DEFAULT     = 1;
        /// <summary>
        /// Power-cycle defaults. The cycle start delay is later pushed to uCom in milliseconds by
        /// SetIni_CycleStartDelay.
        /// </summary>
        public  const double POWER_ON_DELAY_DEFAULT                = 2;
        public  const int    CYCLE_POWER_ATTEMPTS_DEFAULT          = 2;
        public  const double CYCLE_START_DELAY_DEFAULT             = 1;
        public  const int    CYCLE_POWER_OFF_ON_DELAY_DEFAULT      = 1;
        public  const double CYCLE_POWER_NEXT_DELAY_DEFAULT        = 0.1;

        /// <summary>
        /// Detector temperature defaults. The interval is pushed to uCom's timer in milliseconds by
        /// SetIni_DetTempInterval.
        /// </summary>
        public  const double DET_TEMP_INTERVAL_DEFAULT             = 2;
        public  const double DET_TEMP_TOUCHUP_DELAY_DEFAULT        = 2;
        public  const bool   DET_TEMP_AVERAGING_DEFAULT            = true;
        public  const double DET_TEMP_MAX_CHANGE_DEFAULT           = 0.2;
        /// <summary>
        /// Private alternative default, chosen in LoadINI in place of DET_TEMP_MAX_CHANGE_DEFAULT
        /// when uCal.g_Core is Atom640_75 or Atom640_75_Sim.
        /// </summary>
        const               double DET_TEMP_MAX_CHANGE_DEFAULT_75  = 0.1;
        public  const int    DET_TEMP_MAX_READINGS_DEFAULT         = 1;
        /// <summary>
        /// Chosen for the same two cores as the constant above. It equals the standard default of
        /// 1, so the core currently makes no difference to this setting.
        /// </summary>
        const               int    DET_TEMP_MAX_READINGS_DEFAULT_75 = 1;

        /// <summary>
        /// Shutter defaults. The durations are in milliseconds, matching the SHUTTER_*_DURATION
        /// bounds below.
        /// </summary>
        public  const bool   SHUTTER_EXISTS_DEFAULT                = true;
        public  const bool   SHUTTER_TOUCHUP_DEFAULT               = false;
        public  const int    SHUTTER_CLOSING_DURATION_DEFAULT      = 150;
        public  const int    SHUTTER_OPENING_DURATION_DEFAULT      = 150;
        /// <summary>
        /// With these defaults, a touchup discards the first frame it is handed and then sums the
        /// next 20.
        /// </summary>
        public  const int    TOUCHUP_PRE_IMAGES_TO_SKIP_DEFAULT    = 1;
        public  const double TOUCHUP_TEMP_CHANGE_DEFAULT           = 0.5;
        public  const int    TOUCHUP_MIN_INTERVAL_DEFAULT          = 5;
        public  const int    TOUCHUP_MAX_INTERVAL_DEFAULT          = 5;
        public  const int    TOUCHUP_CAL_CHANGE_REPEAT_DEFAULT     = 5;
        public  const int    TOUCHUP_IMAGES_DEFAULT                = 20;
        /// <summary>
        /// Touchup image count used instead of 20 for the Atom640_75 cores, so a touchup there sums
        /// only 4 frames.
        /// </summary>
        const               int    TOUCHUP_IMAGES_DEFAULT_75       = 4;
        /// <summary>
        /// A queue length of one makes CalcTouchupOffset take its single-entry copy path, so each
        /// touchup replaces the previous offset outright.
        /// </summary>
        public  const int    TOUCHUPS_TO_AVERAGE_DEFAULT           = 1;

        /// <summary>
        /// This is an E_TouchupAreaFilter index, not a size. Index 6 gives (6 + 1) * 2 + 1 = 15,
        /// hence the 15x15 note.
        /// </summary>
        public  const int    TOUCHUP_RANK_FILTER_SIZE_DEFAULT      = 6;   // 15x15
        /// <summary>
        /// Index 11 gives (11 + 1) * 2 + 1 = 25 pixels per side for the averaging kernel.
        /// </summary>
        public  const int    TOUCHUP_CONV_FILTER_SIZE_DEFAULT      = 11;  // 25x25
        public  const bool   TOUCHUP_CORRECTION_LIMITING_DEFAULT   = false;
        /// <summary>
        /// Clamp in kelvin, applied only when correction limiting is enabled. It is converted to
        /// counts in endTouchup.
        /// </summary>
        public  const double TOUCHUP_MAX_CORRECTION_DEFAULT        = 10;

        /// <summary>
        /// Lower and upper bounds handed to LoadINI's checks and to the form's numeric controls.
        /// The SetIni_ functions store whatever they are given without checking these bounds
        /// themselves.
        /// </summary>
        const               double AFTER_OPEN_PORT_DELAY_MIN      = 0;       // s
        const               double AFTER_OPEN_PORT_DELAY_MAX      = 5;       // s
        const               double AFTER_OPEN_PORT_DELAY_DEFAULT  = 1;       // s

        /// <summary>
        /// Serial timing bounds in milliseconds. The read and write buffer timeouts only reach the
        /// port when OpenPort runs.
        /// </summary>
        const               int    READ_WRITE_DELAY_MIN               = 0;       // ms
        const               int    READ_WRITE_DELAY_MAX               = 1000;    // ms
        const               int    READ_BUFFER_TIMEOUT_MIN            = 10;      // ms
        const               int    READ_BUFFER_TIMEOUT_MAX            = 1000;    // ms
        const               int    WRITE_BUFFER_TIMEOUT_MIN           = 10;      // ms
        const               int    WRITE_BUFFER_TIMEOUT_MAX           = 1000;    // ms
        const               int    READ_BUFF_FILL_TIMEOUT_MIN         = 10;      // ms
        const               int    READ_BUFF_FILL_TIMEOUT_MAX         = 1000;    // ms
        const               double PROCESS_TIMER_INTERVAL_MIN         = 0.1;     // s
        const               double PROCESS_TIMER_INTERVAL_MAX         = 1;       // s
        const               double STOP_CAPTURE_TIMEOUT_MIN           = 0.1;     // s
        const               double STOP_CAPTURE_TIMEOUT_MAX           = 5;       // s
        const               double STOP_COM_TIMEOUT_MIN               = 0.1;     // s
        const               double STOP_COM_TIMEOUT_MAX               = 5;       // s

        /// <summary>
        /// Retry-count bounds. A minimum of 1 guarantees each loop in RequestReadWrite runs at
        /// least once after a load.
        /// </summary>
        const               int    READ_WRITE_FAIL_ATTEMPTS_MIN       = 1;       // time
        const               int    READ_WRITE_FAIL_ATTEMPTS_MAX       = 10;      // time
        const               double READ_WRITE_FAIL_REPEAT_DELAY_MIN   = 0;       // s
        const               double READ_WRITE_FAIL_REPEAT_DELAY_MAX   = 4;       // s
        const               int    READ_TIMEOUT_ATTEMPTS_MIN          = 1;       // time
        const               int    READ_TIMEOUT_ATTEMPTS_MAX          = 10;      // time
        const               double READ_TIMEOUT_REPEAT_DELAY_MIN      = 0;       // s
        const               double READ_TIMEOUT_REPEAT_DELAY_MAX      = 5;       // s
        const               double POWER_ON_DELAY_MIN                 = 0;       // s
        const               double POWER_ON_DELAY_MAX                 = 5;       // s
        const               int    CYCLE_POWER_ATTEMPTS_MIN           = 1;       // time
        const               int    CYCLE_POWER_ATTEMPTS_MAX           = 5;       // time
        const               double CYCLE_START_DELAY_MIN              = 0.1;     // s
        const               double CYCLE_START_DELAY_MAX              = 5;       // s
        const               int    CYCLE_POWER_OFF_ON_DELAY_MIN       = 0;       // s
        const               int    CYCLE_POWER_OFF_ON_DELAY_MAX       = 10;      // s
        const               double CYCLE_POWER_NEXT_DELAY_MIN         = 0;       // s
        const               double CYCLE_POWER_NEXT_DELAY_MAX         = 5;       // s

        /// <summary>
        /// Detector temperature bounds. The interval is in seconds, the change in kelvin and the
        /// readings a count.
        /// </summary>
        const               double DET_TEMP_INTERVAL_MIN              = 0.1;     // s
        const               double DET_TEMP_INTERVAL_MAX              = 10;      // s
        const               double DET_TEMP_TOUCHUP_DELAY_MIN         = 0;       // s
        const               double DET_TEMP_TOUCHUP_DELAY_MAX         = 10;      // s
        const               double DET_TEMP_MAX_CHANGE_MIN            = 0.01;    // K
        const               double DET_TEMP_MAX_CHANGE_MAX            = 1;       // K
        const               int    DET_TEMP_MAX_READINGS_MIN          = 1;       // #
        const               int    DET_TEMP_MAX_READINGS_MAX          = 50;      // #

        /// <summary>
        /// Shutter duration bounds in milliseconds. The pre-image skip count may be 0, meaning the
        /// first frame is already summed.
        /// </summary>
        const               int    SHUTTER_CLOSING_DURATION_MIN       = 1;       // ms
        const               int    SHUTTER_CLOSING_DURATION_MAX       = 1000;    // ms
        const               int    SHUTTER_OPENING_DURATION_MIN       = 1;       // ms
        const               int    SHUTTER_OPENING_DURATION_MAX       = 1000;    // ms
        const               int    TOUCHUP_PRE_IMAGES_TO_SKIP_MIN     = 0;       // #
        const               int    TOUCHUP_PRE_IMAGES_TO_SKIP_MAX     = 100;     // #
        const               double TOUCHUP_TEMP_CHANGE_MIN            = 0.1;     // K
        const               double TOUCHUP_TEMP_CHANGE_MAX            = 2;       // K
        /// <summary>
        /// Both touchup interval settings share the same whole-number range of 1 to 60.
        /// </summary>
        const               int    TOUCHUP_MIN_INTERVAL_MIN           = 1;       // min
        const               int    TOUCHUP_MIN_INTERVAL_MAX           = 60;      // min
        const               int    TOUCHUP_MAX_INTERVAL_MIN           = 1;       // min
        const               int    TOUCHUP_MAX_INTERVAL_MAX           = 60;      // min
        /// <summary>
        /// Touchup repeat bounds in seconds. SetIni_TouchupCalChangeRepeat multiplies the value by
        /// 1000, so the timer ranges from 1000 to 20000 ms.
        /// </summary>
        const               int    TOUCHUP_CAL_CHANGE_REPEAT_MIN      = 1;       // s
        const               int    TOUCHUP_CAL_CHANGE_REPEAT_MAX      = 20;      // s
        const               int    TOUCHUP_IMAGES_MIN                 = 1;       // # images
        const               int    TOUCHUP_IMAGES_MAX                 = 100;     // # images
        /// <summary>
        /// The upper bound of 5 also caps how many offset images each touchup queue keeps, and
        /// therefore how many CalcTouchupOffset averages.
        /// </summary>
        const               int    TOUCHUPS_TO_AVERAGE_MIN            = 1;       // #
        const               int    TOUCHUPS_TO_AVERAGE_MAX            = 5;       // #


        /// <summary>
        /// The maximum of 100 doubles as the divisor that turns the uniformity level into a
        /// fraction in CalcTouchupOffset. Changing it rescales that correction as well as the form
        /// limit.
        /// </summary>
        const               double TOUCHUP_MAX_CORRECTION_MIN         = 1;       // K
        const               double TOUCHUP_MAX_CORRECTION_MAX         = 100;     // K

        /// <summary>
        /// Default gain; its value of 0 is also the default and lower bound for every gain entry
        /// read in LoadINIFixed_AtomSetup.
        /// </summary>
        public  const       E_Gain GAIN_DEFAULT                       = E_Gain.gain_4_3;
        const               double INT_TIME_MIN                       = 0;
        /// <summary>
        /// Upper limit for integration time, checked both when writing and when reading back in
        /// ReadWrite. At the Atom640 scale of 20 counts per unit, 62.7 is sent as 1254.
        /// </summary>
        public  const double INT_TIME_MAX                          = 62.7;
        public  const double INT_TIME_DEFAULT                      = 62.7;
        const               double GFID_MIN                           = 0;
        /// <summary>
        /// ReadWrite and LoadINIFixed_AtomSetup check GFID and GSK against a literal 3.6 rather
        /// than these constants, so changing these alone does not move those checks.
        /// </summary>
        const               double GFID_MAX                           = 3.6;
        public  const       double GFID_DEFAULT                       = 2.85;
        const               double GSK_MIN                            = 0;
        const               double GSK_MAX                            = 3.6;
        /// <summary>
        /// Besides serving as the GSK fallback in LoadINIFixed_AtomSetup, this value is a fixed
        /// term in the FPA temperature formula in ReadWrite. Changing it therefore shifts every
        /// reported detector temperature.
        /// </summary>
        public  const       double GSK_DEFAULT                        = 1.7;
        #endregion

        #region - enums -

        /// <summary>
        /// Each member selects one case in ReadWrite that builds its command bytes and expected
        /// reply length. The numeric values are never sent; only handshake is treated specially, as
        /// it has no CRC.
        /// </summary>
        public enum E_Command
            {
            handshake      = 0,
            getAFEgain,
            getFPATemp,
            getSYSTemp,
            getShutter,
            setShutter,
            getGain,
            setGain,
            getIntTime,
            setIntTime,
            getGFID,
            setGFID,
            getGSK,
            setGSK
            };
        /// <summary>
        /// Records which phase ReadWrite was in, so a TimeoutException can be reported as a write
        /// or a read timeout.
        /// </summary>
        private enum e_ReadWrite
            {
            read           = 0,
            write
            };
        /// <summary>
        /// Gain index. ReadWrite sends it shifted left one bit and shifts the reply right one bit,
        /// so gain_1_44 (3) travels as 6.
        /// </summary>
        public enum E_Gain
            {
            gain_4_3      = 0,         // 4.3  (default)
            gain_2_6,                  // 2.6
            gain_1_86,                 // 1.86
            gain_1_44,                 // 1.44
            gain_1_18,                 // 1.18
            gain_1                     // 1
            };
        /// <summary>
        /// The first seven members, values 0 to 6, are taken straight from the second reply byte by
        /// a cast in ReadWrite. The rest are produced locally. readTimeout is the only status the
        /// inner retry loop repeats, and hanshakeSuccess and readWriteSuccess are the only ones
        /// RequestReadWrite treats as success.
        /// </summary>
        public enum E_Status
            {
            cam_ok = 0,
            cam_timeout_error,
            cam_bad_header,
            cam_checksum_error,
            cam_byte_count_error,
            cam_bad_rdwr,
            cam_bad_cmd,
            serPortNotOpen,
            readWriteInProgress,
            wrongSetShutterVal,
            wrongSetGainVal,
            wrongSetIntTimeVal,
            wrongSetGfidVal,
            wrongSetGskVal,
            wrongNumReadBytes,
            wrongHandRetBegBytes,
            wrongHandRetTypeUsbByte,
            wrongHandRetTypeOtherByte,
            hanshakeSuccess,
            crcMismatch,
            wrongGetAfeGainVal,
            wrongGetShutterVal,
            wrongGetGainVal,
            wrongGetIntTimeVal,
            wrongGetGfidVal,
            wrongGetGskVal,
            readWriteSuccess,
            readTimeout,
            readWriteFail
            }
        /// <summary>
        /// Kernel index from 0 to 13, so the largest, _29x29, gives (13 + 1) * 2 + 1 = 29. LoadINI
        /// accepts exactly this index range, and the form combo box uses it as its selected index.
        /// </summary>
        public enum E_TouchupAreaFilter
            {
            _3x3 = 0,    // kernel length is:  (value + 1) * 2 + 1
            _5x5,
            _7x7,
            _9x9,
            _11x11,
            _13x13,
            _15x15,
            _17x17,
            _19x19,
            _21x21,
            _23x23,
            _25x25,
            _27x27,
            _29x29
            };
        /// <summary>
        /// The integer value indexes p_ProcessRequest. Because none is excluded from that array,
        /// none must never be passed to RequestProcess.
        /// </summary>
        public enum E_Process
            {
            getTemp,
            openShutter,
            closeShutter,
            changeLens,
            touchup,
            setCalRange,
            none,                        // must come last because it is excluded for the Enum.GetNames call setting p_ProcessRequest[]
            };
        #endregion

        #region - variables -

        /// <summary>
        /// Camera settings for each lens and calibration range, holding at most 10 lenses by 5
        /// ranges. LoadINIFixed_AtomSetup fills them, and setCalRange reads them at uCal.g_Lens and
        /// uCal.g_Range.
        /// </summary>
        static E_Gain[,]  p_GainMode = new E_Gain[10, 5];
        static double[,]  p_IntTime  = new double[10, 5];
        static double[,]  p_GFID     = new double[10, 5];
        static double[,]  p_GSK      = new double[10, 5];

        /// <summary>
        /// Live settings, filled by LoadINI or the SetIni_ functions and written back by SaveINI.
        /// Some are read here on every exchange; others only reach timers or the port through their
        /// setters or OpenPort.
        /// </summary>
        public static double        g_AfterOpenPortDelaySec;
        public static int           g_ReadWriteDelayMs;
        public static int           g_ReadBufferTimeoutMs;
        public static int           g_WriteBufferTimeoutMs;
        public static int           g_ReadBuffFillTimeoutMs;
        public static double        g_ProcessTimerIntervalSec;
        public static double        g_StopCaptureTimeoutSec;
        public static double        g_StopComTimeoutSec;
        /// <summary>
        /// Outer retry limit in RequestReadWrite: how many times a failed exchange is retried as a
        /// whole.
        /// </summary>
        public static int           g_ReadWriteFailAttempts;
        public static double        g_ReadWriteFailRepeatDelaySec;
        /// <summary>
        /// Inner retry limit in RequestReadWrite: how many times an exchange that ended in
        /// readTimeout is repeated.
        /// </summary>
        public static int           g_ReadTimeoutAttempts;
        public static double        g_ReadTimeoutRepeatDelaySec;
        public static double        g_PowerOnDelaySec;
        public static int           g_CyclePowerAttempts;
        public static double        g_CycleStartDelaySec;
        public static int           g_CyclePowerOffOnDelaySec;          // intervals specified in integer seconds
        public static double        g_CyclePowerNextDelaySec; 
        /// <summary>
        /// Converted to milliseconds and pushed to uCom's detector temperature timer by
        /// SetIni_DetTempInterval.
        /// </summary>
        public static double        g_DetTempIntervalSec;
        public static double        g_DetTempTouchupDelaySec;           // time from touchup completion until det temperature is read
        public static bool          g_DetTempAveraging;
        public static double        g_DetTempMaxChange;
        public static int           g_DetTempMaxReadings;
        public static bool          g_ShutterExists;
        public static bool          g_ShutterTouchup;
        public static int           g_ShutterClosingDurationMs;
        public static int           g_ShutterOpeningDurationMs;
        public static int           g_TouchupPreImagesToSkip;           // # images to skip just before taking the touchup images
        /// <summary>
        /// Temperature change in kelvin, kept and saved here. Within this file it is only loaded,
        /// shown and written back.
        /// </summary>
        public static double        g_TouchupTempChangeK;
        public static int           g_TouchupMinIntervalSec;
        public static int           g_TouchupMaxIntervalMinutes;
        public static int           g_TouchupCalChangeRepeatSec;
        public static int           g_TouchupImages;                    // num images to acquire & average to produce touchup offset 
        public static int           g_TouchupsToAverage;                // num offset images to average to minimize temporal noise effect 
        /// <summary>
        /// Index into E_TouchupAreaFilter. Changing it through SetIni_TouchupRankFilterSize frees
        /// and rebuilds both MIL kernels; assigning the field directly does not.
        /// </summary>
        public static E_TouchupAreaFilter g_TouchupRankFilterSize;
        public static E_TouchupAreaFilter g_TouchupConvFilterSize;
        public static bool          g_TouchupCorrectionLimiting;
        /// <summary>
        /// Clamp in kelvin. endTouchup multiplies it by uCal.g_16BitResolution to get a count limit
        /// for both offset images.
        /// </summary>
        public static double        g_TouchupMaxCorrectionK;

        /// <summary>
        /// Form position, loaded and saved with the settings. LoadINI bounds each coordinate to the
        /// primary screen size minus 100 pixels.
        /// </summary>
        public static int           g_WindowTop;
        public static int           g_WindowLeft;

        /// <summary>
        /// The single port object reused across OpenPort and ClosePort. OpenPort rewrites its
        /// settings on each open, except when the port is already open.
        /// </summary>
        public static SerialPort    g_ComPort = new SerialPort();
        /// <summary>
        /// Set by ReadWrite for exactly one exchange. A second ReadWrite started while it is true
        /// returns readWriteInProgress at once, without touching the port.
        /// </summary>
        public static bool          g_ReadWriteInProgress;
        /// <summary>
        /// Spans a whole RequestReadWrite retry cycle, including the delays between attempts, and
        /// is cleared in its finally.
        /// </summary>
        public static bool          g_ReadWriteRequestInProgress;

        /// <summary>
        /// The queued process currently running, or none when idle. runProcessPump starts nothing
        /// while this is not none. Each step compares it with its own value, so setting it to
        /// anything else aborts the step at its next check. A touchup leaves it set until
        /// endTouchup finishes.
        /// </summary>
        public static E_Process     g_ProcessActive = E_Process.none;
        static readonly object      p_ThreadLocker = new object();
        /// <summary>
        /// A Windows Forms timer, so its ticks, and therefore the pump, run on the UI thread.
        /// </summary>
        static System.Windows.Forms.Timer p_tmrProcessPump = new System.Windows.Forms.Timer();
        /// <summary>
        /// Seven E_Process names minus none gives six flags, indexed by (int)process.
        /// </summary>
        static bool[]               p_ProcessRequest = new bool     [Enum.GetNames(typeof(E_Process)).Length - 1];         // exclude none value
        /// <summary>
        /// First-in first-out list: RequestProcess appends at the end and runProcessPump takes
        /// index 0.
        /// </summary>
        static List<E_Process>      list_Process = new List<E_Process>();
        /// <summary>
        /// Set for the whole of a pump run, including the await in the getTemp case, so overlapping
        /// ticks return immediately.
        /// </summary>
        static bool                 p_ProcessPumpBusy;

        /// <summary>
        /// Prevents a second getCamTemp_Task from starting while one is still awaited.
        /// </summary>
        public static bool          g_GetCamTempTaskBusy;
        /// <summary>
        /// Detector (FPA) and system temperatures in degrees Celsius, parsed by ReadWrite from
        /// getFPATemp and getSYSTemp replies.
        /// </summary>
        public static double        g_FpaTempC;
        public static double        g_SysTempC;
        /// <summary>
        /// Performance-counter timestamps taken when a setShutter reply confirms the shutter opened
        /// or closed.
        /// </summary>
        public static long          g_ShutterCloseGrabCounts;
        public static long          g_ShutterOpenGrabCounts;
        /// <summary>
        /// True after a successful close (setShutter 1) or a getShutter reply of 1. It is updated
        /// only on replies that pass the CRC check.
        /// </summary>
        public static bool          g_ShutterClosed;
        /// <summary>
        /// Timestamp of the last port call of any kind. waitBetweenCalls measures the minimum gap
        /// from it.
        /// </summary>
        static long                 p_LastCallCounts;

        /// <summary>
        /// Last values read back from the camera, displayed by the UI helpers. p_GetAFEgain is also
        /// the divisor in the FPA temperature formula, so getAFEgain must have succeeded before
        /// getFPATemp gives a finite temperature.
        /// </summary>
        static byte                 p_HandshakeResponse = 0;
        static int                  p_GetAFEgain = 0;
        static bool                 p_GetShutter = false;
        static bool                 p_SetShutter = false;
        static E_Gain               p_GetGain = E_Gain.gain_4_3;
        static double               p_GetIntTime = 0;
        static double               p_GetGSK = 0;
        static double               p_GetGFID = 0;

        /// <summary>
        /// The setup form. g_FLoaded gates every write to its controls here, so settings can change
        /// while it is closed.
        /// </summary>
        public static vAtomSetup    g_Form;
        public static bool          g_FLoaded = false;
        #endregion

        #endregion - com port server -

        #region - image sequence server -

        #region - variables -

        /// <summary>
        /// Touchup acquisition state. touchupStartInit resets it, AddTouchupImage advances it, and
        /// endTouchup turns the adding off.
        /// </summary>
        static int                p_TouchupSkipCount;
        static bool               p_TouchupAddImages;
        static int                p_TouchupImageCount;
        /// <summary>
        /// Persistent signed offset images from past touchups. Each queue owns its MIL buffers,
        /// which are freed when evicted in endTouchup or drained by FreeMILBuffersTouchupQueue.
        /// </summary>
        public static Queue<MIL_ID> Que_milTouchupOffsetS16 = new Queue<MIL_ID>();
        public static Queue<MIL_ID> Que_milUniformityOffsetS16 = new Queue<MIL_ID>();
        /// <summary>
        /// Unsigned 32-bit accumulator. Even the maximum of 100 frames at 65535 counts sums to
        /// 6,553,500, which fits without saturating.
        /// </summary>
        static MIL_ID             p_milShutterSumU32 = MIL.M_NULL;
        /// <summary>
        /// The averaged offset currently in force. It is written by touchupOffset_Assign and read
        /// by TouchupOffset_Apply, both under p_Touchup_ThreadLock.
        /// </summary>
        static MIL_ID             p_milTouchupOffsetS16 = MIL.M_NULL;
        /// <summary>
        /// Makes a CalcTouchupOffset call that overlaps a running one return immediately instead of
        /// computing twice.
        /// </summary>
        static bool               p_CalcTouchupOffsetsInProgress;
        public static bool        g_ImageForTouchup;
        public static bool        g_TouchupsCurrent;
        /// <summary>
        /// Serialises copying a new offset into p_milTouchupOffsetS16 against subtracting it from
        /// the calibration image.
        /// </summary>
        static readonly object    p_Touchup_ThreadLock = new object();

        /// <summary>
        /// Managed copies of the kernels, sized in AllocateMilBuffersTouchupFilters and filled with
        /// ones in CreateTouchupRankAndConvFilters.
        /// </summary>
        static uint[,]            p_TouchupRankStructElemArray = null;  // kernel to be used for the rank
        static byte[,]            p_TouchupConvKernelArray = null;      // kernel to be used for the convolution
        /// <summary>
        /// MIL handles for the kernels. FreeMILBuffersTouchupFilter resets them to M_NULL after
        /// freeing, so the free can be repeated safely.
        /// </summary>
        static MIL_ID             p_milTouchupRankStructElemU32 = MIL.M_NULL;  // MIL handle
        static MIL_ID             p_milTouchupConvKernelU8 = MIL.M_NULL;       // MIL handle

        #endregion

        #endregion - image sequence server -
        #endregion

        #region - external dlls -
        /// <summary>
        /// Win32 high-resolution counter; dividing a difference of counts by the frequency from
        /// QueryPerformanceFrequency gives seconds.
        /// </summary>
        [DllImport("Kernel32.dll", EntryPoint = "QueryPerformanceCounter")]
        static extern bool QueryPerformanceCounter(out long lpPerformanceCount);

        [DllImport("Kernel32.dll", EntryPoint = "QueryPerformanceFrequency")]
        static extern bool QueryPerformanceFrequency(out long lpFrequency);

        /// <summary>
        /// Win32 INI reader. It copies the value, or the empty default when the key is absent, into
        /// RetVal, truncated to fit Size, and returns the number of characters copied.
        /// </summary>
        [DllImport("kernel32", EntryPoint = "GetPrivateProfileString")]
        static extern int GetPrivateProfileString(string Section, string Key, string Default, StringBuilder RetVal, int Size, string FilePath);

        /// <summary>
        /// Win32 INI writer. It creates the section and key if needed and replaces any existing
        /// value.
        /// </summary>
        [DllImport("kernel32", EntryPoint = "WritePrivateProfileString")]
        static extern int WritePrivateProfileString(string section, string key, string val, string filePath);
        #endregion

        #region - static constructor -
        /// <summary>
        /// Hooks the pump to the timer tick and starts it at 500 ms. SetIni_ProcessTimerInterval
        /// replaces that interval once settings are applied.
        /// </summary>
        static pAtomSetup()
            {
            p_tmrProcessPump.Tick += new EventHandler(p_tmrProcessPump_Tick);
            p_tmrProcessPump.Interval = 500;
            }
        #endregion

        #region Show Form: Show

        #region - show communication form-
        /// <summary>
        /// This function shows or restores the form and brings it to the front.
        /// </summary>
        //---------------------------
        public static void Showform(Form owner_)
            {
            // g_FLoaded decides between creating and showing the form, or bringing back the one
            // already on screen.
            if (!g_FLoaded)
                {
                if (g_Form == null)
                    {
                    g_Form = new vAtomSetup();                                       // instantiate, constructor called 
                    }
                // A modeless form that has been closed is disposed and cannot be shown again, so a
                // fresh instance replaces it.
                if (g_Form.IsDisposed)
                    {
                    g_Form = new vAtomSetup();                                       // instantiate, constructor called 
                    }

                // Shown modeless with an owner, so it stays above the owner without blocking it.
                g_Form.Show(owner_);                                            // show modeless
                }
            else
                {
                // Restores from minimised or maximised before activating, so the form becomes
                // visible at normal size.
                g_Form.WindowState = FormWindowState.Normal;
                g_Form.Activate();
                }
            }
        #endregion

        #endregion

        #region - allocate, initialize global MIL IDs -

        public static void AllocateMilBuffers()
            {

            } // end of AllocateMilBuffers function

        #region - AllocateMilBuffersTouchupImages -
        public static void AllocateMilBuffersTouchupImages()
            {
            // Must run after the MIL system exists and the image size is known, and before any
            // touchup or TouchupOffset_Apply. The offset is cleared to zero, so applying it before
            // the first touchup subtracts nothing.
            MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY, 16 + MIL.M_SIGNED, MIL.M_IMAGE + MIL.M_PROC, ref p_milTouchupOffsetS16);
            MIL.MbufClear(p_milTouchupOffsetS16, 0.0);
            // The 32-bit accumulator that AddTouchupImage adds frames into. touchupStartInit
            // clears it again at each touchup.
            MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY, 32, MIL.M_IMAGE + MIL.M_PROC, ref p_milShutterSumU32);
            MIL.MbufClear(p_milShutterSumU32, 0.0);

            } // end of AllocateMilBuffersTouchupImages function
        #endregion

        #region - AllocateMilBuffersTouchupFilters -
        public static void AllocateMilBuffersTouchupFilters()
            {
            int kernelSizeRank = 0;
            int kernelSizeConv = 0;

            // Side length from the enum index; for example _3x3 (0) gives 3 and _15x15 (6) gives
            // 15. CreateTouchupRankAndConvFilters repeats this formula, so both must stay in step.
            kernelSizeRank = (Convert.ToInt32(g_TouchupRankFilterSize) + 1) * 2 + 1;
            kernelSizeConv = (Convert.ToInt32(g_TouchupConvFilterSize) + 1) * 2 + 1;

            // Managed arrays matching the kernel sizes. CreateTouchupRankAndConvFilters fills them
            // and copies them into the MIL buffers.
            p_TouchupRankStructElemArray = new uint[kernelSizeRank, kernelSizeRank];
            p_TouchupConvKernelArray = new byte[kernelSizeConv, kernelSizeConv];

            // The previous handles are overwritten here, so they must be freed first, as the
            // SetIni_ filter setters do by calling FreeMILBuffersTouchupFilter.
            MIL.MbufAlloc2d(uMil.g_milSystem, kernelSizeRank, kernelSizeRank, 32 + MIL.M_UNSIGNED, MIL.M_STRUCT_ELEMENT, ref p_milTouchupRankStructElemU32);
            MIL.MbufAlloc2d(uMil.g_milSystem, kernelSizeConv, kernelSizeConv, 8 + MIL.M_UNSIGNED, MIL.M_KERNEL, ref p_milTouchupConvKernelU8);

            } // end of AllocateMilBuffersTouchupFilters function
        #endregion

        #region - CreateTouchupRankAndConvFilters -
        public static void CreateTouchupRankAndConvFilters()
            {
            int colInd    = 0;
            int rowInd    = 0;
            int kernelLen = 0;
            int filterLen = 0;
            try
                {
                // Sizes are recomputed from the current settings. If a size setting changed after
                // allocation without reallocating, the array writes below go out of range, and the
                // exception is caught and reported.
                kernelLen = (Convert.ToInt32(g_TouchupRankFilterSize) + 1) * 2 + 1;
                filterLen = (Convert.ToInt32(g_TouchupConvFilterSize) + 1) * 2 + 1;

                // create the rank (median) filter
                for (rowInd = 0; rowInd < kernelLen; rowInd++)
                    {
                    for (colInd = 0; colInd < kernelLen; colInd++)
                        {
                        // All ones, so every pixel in the square takes part equally in the median
                        // that endTouchup computes with this structuring element.
                        p_TouchupRankStructElemArray[rowInd, colInd] = 1;
                        }
                    }

                // Copies the managed array into the MIL structuring element; the array itself is
                // not used again by MIL.
                MIL.MbufPut(p_milTouchupRankStructElemU32, p_TouchupRankStructElemArray);
                // Mirror overscan makes pixels near the image border use reflected neighbours, so
                // filtering does not pull the edges toward zero.
                MIL.MbufControl(p_milTouchupRankStructElemU32, MIL.M_OVERSCAN, MIL.M_MIRROR);
                MIL.MbufControl(p_milTouchupRankStructElemU32, MIL.M_SATURATION, MIL.M_ENABLE);
                MIL.MbufControl(p_milTouchupRankStructElemU32, 122, 4194304);
                MIL.MbufControl(p_milTouchupRankStructElemU32, 1046, 21);

                // create the convolution filter
                for (rowInd = 0; rowInd < filterLen; rowInd++)
                    {
                    for (colInd = 0; colInd < filterLen; colInd++)
                        {
                        // All ones, so the convolution sums every pixel in the square with equal
                        // weight.
                        p_TouchupConvKernelArray[rowInd, colInd] = 1;
                        }
                    }
                MIL.MbufPut(p_milTouchupConvKernelU8, p_TouchupConvKernelArray);
                MIL.MbufControl(p_milTouchupConvKernelU8, MIL.M_OVERSCAN, MIL.M_MIRROR);
                MIL.MbufControl(p_milTouchupConvKernelU8, MIL.M_SATURATION, MIL.M_ENABLE);
                MIL.MbufControl(p_milTouchupConvKernelU8, 122, 4194304);
                MIL.MbufControl(p_milTouchupConvKernelU8, 1046, 21);
                // Dividing the all-ones sum by the kernel area turns it into a mean. A 25x25
                // kernel divides by 625, so a flat region of 1000 counts stays at 1000.
                MIL.MbufControl(p_milTouchupConvKernelU8, MIL.M_NORMALIZATION_FACTOR, (filterLen * filterLen));

                }
            catch (Exception ex)
                {
                pException.ProcessException(ex);
                }

            } // end of CreateTouchupRankAndConvFilters function
        #endregion

        #endregion

        #region - free MIL object and import buffers -

        public static void FreeMILBuffers()
            {

            } // end of FreeMILBuffers function

        #region - FreeMILBuffersTouchupImages -
        public static void FreeMILBuffersTouchupImages()
            {
            MIL_ID milID = MIL.M_NULL;

            // mil objects allocated during camera open
            //
            if (p_milTouchupOffsetS16 != MIL.M_NULL)
                {
                // Frees the offset and the accumulator allocated by
                // AllocateMilBuffersTouchupImages. Both are needed by any later touchup or
                // TouchupOffset_Apply.
                MIL.MbufFree(p_milTouchupOffsetS16);
                }
            if (p_milShutterSumU32 != MIL.M_NULL)
                {
                MIL.MbufFree(p_milShutterSumU32);
                }

            } // end of FreeMILBuffersTouchupImages function
        #endregion

        #region - FreeMILBuffersTouchupQueue -
        public static void FreeMILBuffersTouchupQueue()
            {
            MIL_ID milID = MIL.M_NULL;

            try
                {
                // Drains and frees every touchup offset, leaving an empty queue. The next
                // CalcTouchupOffset call then produces an all-zero offset.
                while (Que_milTouchupOffsetS16.Count > 0) 
                    {
                    milID = Que_milTouchupOffsetS16.Dequeue();
                    if (milID != MIL.M_NULL)
                        {
                        MIL.MbufFree(milID);
                        milID = MIL.M_NULL;
                        }
                    }

                // Drains the uniformity queue the same way, so no offset from before this call is
                // carried into a later average.
                while (Que_milUniformityOffsetS16.Count > 0)
                    {
                    milID = Que_milUniformityOffsetS16.Dequeue();
                    if (milID != MIL.M_NULL)
                        {
                        MIL.MbufFree(milID);
                        milID = MIL.M_NULL;
                        }
                    }
                }
            catch (Exception ex)
                {
                pException.ProcessException(ex);
                }

            } // end of FreeMILBuffersTouchupQueue function
        #endregion

        #region - FreeMILBuffersTouchupFilter -
        public static void FreeMILBuffersTouchupFilter()
            {
            MIL_ID milID = MIL.M_NULL;

            // mil objects allocated during camera open
            //
            if (p_milTouchupRankStructElemU32 != MIL.M_NULL)
                {
                // Resetting the handle to M_NULL lets a second call skip the free, and gives the
                // reallocation in the filter setters a clean start.
                MIL.MbufFree(p_milTouchupRankStructElemU32);
                p_milTouchupRankStructElemU32 = MIL.M_NULL;
                }
            if (p_milTouchupConvKernelU8 != MIL.M_NULL)
                {
                MIL.MbufFree(p_milTouchupConvKernelU8);
                p_milTouchupConvKernelU8 = MIL.M_NULL;
                }

            } // end of FreeMILBuffersTouchupFilter function
        #endregion

        #endregion


        #region -- System Timers --
        #region - request operation -
        /// <summary>
        /// This function adds a camera control operation to the list to be processed by the process timer event.
        /// </summary>
        public static void RequestProcess(E_Process processToRequest_)
            {
            // Adds a request to the end of list_Process unless it duplicates what is already
            // running or last in the list, and starts the pump if the timer was idle.
            try
                {
                // exit if this process is already requesting a request
                if (p_ProcessRequest[(int)processToRequest_])
                    return;
                // Per-process guard against re-entering this method for the same process. The
                // finally clears it whichever return path is taken.
                p_ProcessRequest[(int)processToRequest_] = true;

                // exit if this process is already active
                if (processToRequest_ == g_ProcessActive)
                    return;

                // remove capture processes if appropriate
                if (list_Process.Count > 0)
                    {
                    // exit if this process is already the last process in the queue
                    if (processToRequest_ == list_Process[list_Process.Count - 1])
                        return;

                    // don't open the shutter if a touchup or change lens is in the queue. close will be processed after touchup or change lens
                    if (processToRequest_ == E_Process.openShutter)
                        {
                        // An open is dropped when the last queued entry is a touchup or a lens
                        // change. For example, with [touchup] queued, an openShutter request
                        // leaves the list unchanged. endTouchup opens the shutter itself when it
                        // finishes.
                        if (list_Process[list_Process.Count - 1] == E_Process.touchup || list_Process[list_Process.Count - 1] == E_Process.changeLens)
                            return;
                        }

                    // if request is touchup or change lens and the last process in the queue is close shutter, then remove the last process
                    if (list_Process[list_Process.Count - 1] == E_Process.closeShutter)
                        {
                        if (processToRequest_ == E_Process.touchup || processToRequest_ == E_Process.changeLens)
                            {
                            // A trailing close is replaced, not kept, because initiateTouchup
                            // closes the shutter itself. For example, [getTemp, closeShutter] plus
                            // a touchup request becomes [getTemp, touchup].
                            list_Process.RemoveAt(list_Process.Count - 1);
                            }
                        }
                    }

                // add the new process to the end of the queue
                list_Process.Insert(list_Process.Count, processToRequest_);

                // if process timer was disabled then re-enable it. this also forces it to run immediately. if it is already enabled let it fire next on its own.
                if (!p_tmrProcessPump.Enabled)
                    {
                    // Calling the tick handler directly starts the new entry at once if nothing is
                    // active. If the pump is busy, for example awaiting a temperature read, the
                    // call returns immediately.
                    p_tmrProcessPump_Tick(null, null);
                    // Enabled even if the direct run just emptied the list. The next tick then
                    // finds nothing queued and switches the timer off again.
                    p_tmrProcessPump.Enabled = true;
                    }
                
                }
            catch (Exception ex)
                {
                pException.ProcessException(ex);
                }
            finally
                {
                // Clears the per-process guard on every exit, including the early returns above.
                p_ProcessRequest[(int)processToRequest_] = false;
                }

            } // end of RequestProcess function
        #endregion

        #region - remove capture processes -
        /// <summary>
        /// This function removes open, close and touchup processes from the process queue, ignoring the last entry in the queue, which is allowed to finish
        /// This is done to allow an abort that is about to start a close or touchup to remove the queued closes and touchups to prevent them from happening. 
        /// The final one will wait patiently for whatever is in process to finish and will not start a new close or touchup.
        /// </summary>
        public static void RemoveCaptureProcesses()
            {
            // Removes shutter, touchup and lens-change entries but always keeps the last entry.
            // getTemp and setCalRange entries stay wherever they are.
            int processInd = 0;
            if (list_Process.Count > 0)
                {
                try
                    {
                    // The bound is re-read on each pass, so the last entry stays excluded as the
                    // list shrinks. For example, [closeShutter, getTemp, touchup, openShutter]
                    // becomes [getTemp, openShutter].
                    for (processInd = 0; processInd < list_Process.Count - 1; processInd++)
                        {
                        if (list_Process[processInd] == E_Process.openShutter ||
                            list_Process[processInd] == E_Process.closeShutter ||
                            list_Process[processInd] == E_Process.touchup      ||
                            list_Process[processInd] == E_Process.changeLens )

                            {
                            list_Process.RemoveAt(processInd);
                            // Steps back so the entry that shifted down into this index is
                            // examined too.
                            processInd--;
                            }
                        }
                    }
                catch (Exception ex)
                    {
                    pException.ProcessException(ex);
                    }

                }

            } // end of RemoveCaptureProcesses Function
        #endregion

        #region - remove all operations -
        /// <summary>
        /// This function removes all camera control operations in the list to be processed by the process timer event.
        /// </summary>
        public static void RemoveAllProcesses()
            {
            try
                {
                // Clears only pending entries. An active process keeps running, and the timer
                // switches itself off on its next tick.
                list_Process.Clear();
                }
            catch (Exception ex)
                {
                pException.ProcessException(ex);
                }

            } // end of RemoveAllProcesses function
        #endregion

        #region - set process timer interval -
        static void setProcessTimerInterval(int intervalMs_)
            {
            // Takes milliseconds; SetIni_ProcessTimerInterval passes 1000 times the seconds
            // setting, so 0.5 s becomes 500.
            p_tmrProcessPump.Interval = intervalMs_;
            } // end of setProcessTimerInterval function
        #endregion

        #region - process pump -
        static void p_tmrProcessPump_Tick(object sender, EventArgs e)
            {
            // Both timer ticks and RequestProcess's direct call arrive here; the pump's own busy
            // flag sorts out overlaps.
            runProcessPump();
            } // end of p_tmrProcessPump_Tick function

        /// <summary>
        /// async void, so every exception has to be caught inside, as the catch below does. When
        /// started from a timer tick, the code after the await resumes on the UI thread.
        /// </summary>
        static async void runProcessPump()
         {
         E_Process processToStart = E_Process.none;
         
         try
            {
            // exit if already processing
            if (p_ProcessPumpBusy)
                return;
            // Stays set across the await in the getTemp case, so ticks that arrive during a
            // temperature read return immediately.
            p_ProcessPumpBusy = true;

            // check whether a pending process can now start
            if ((list_Process.Count > 0) && (g_ProcessActive == E_Process.none))
                {
                // dequeue the next process
                processToStart = list_Process[0];
                // Removed before the switch, so an entry is started once even if it then fails or
                // is aborted.
                list_Process.RemoveAt(0);

                // start the process
                switch (processToStart)
                    {
                    case E_Process.getTemp:
                        g_ProcessActive = E_Process.getTemp;
                        // If a temperature task is still running, the read is skipped but any new
                        // value already retrieved is still processed.
                        if (!g_GetCamTempTaskBusy)
                            {
                            g_GetCamTempTaskBusy = true;
                            // The serial exchanges run on the thread pool here, so the UI stays
                            // responsive while they wait on the port.
                            await getCamTemp_Task();
                            g_GetCamTempTaskBusy = false;
                            }
                        // Set by ReadWrite only after a getFPATemp reply passed its checks, so
                        // uCom.ProcessDetectorTemp sees only fresh readings.
                        if (uCom.g_NewDetTempRetrieved)
                            uCom.ProcessDetectorTemp();
                        g_ProcessActive = E_Process.none;
                        break;
                    case E_Process.openShutter:
                        g_ProcessActive = E_Process.openShutter;
                        shutterOpen();
                        g_ProcessActive = E_Process.none;
                        break;
                    case E_Process.closeShutter:
                        g_ProcessActive = E_Process.closeShutter;
                        shutterClose();
                        g_ProcessActive = E_Process.none;
                        break;
                    case E_Process.changeLens:
                        // A lens change performs no camera action in this switch; it is marked
                        // active and cleared straight away.
                        g_ProcessActive = E_Process.changeLens;
                        g_ProcessActive = E_Process.none;
                        break;
                    case E_Process.touchup:
                        g_ProcessActive = E_Process.touchup;
                        // g_ProcessActive is deliberately left as touchup, so the pump starts
                        // nothing else until endTouchup, or a failed shutter close in
                        // initiateTouchup, sets it back to none.
                        initiateTouchup();
                        break;
                    case E_Process.setCalRange:
                        g_ProcessActive = E_Process.setCalRange;
                        // Runs synchronously on the UI thread, blocking the pump for the four
                        // settings exchanges and their retries.
                        setCalRange();
                        g_ProcessActive = E_Process.none;
                        break;
                    }
                } // end of if any process is pending

            // stop the process timer if no more queued processes
            if (list_Process.Count == 0)
                p_tmrProcessPump.Enabled = false;

            // Cleared only after the timer decision, so a tick cannot slip in between and see a
            // half-updated state.
            p_ProcessPumpBusy = false;
            }
        catch (Exception ex)
            {
            pException.ProcessException(ex);
            // Released here as well, so one exception does not lock out every later tick.
            p_ProcessPumpBusy = false;
            }

         } // end of runProcessPump function
        #endregion
        #endregion

        #region - shutter control -

        #region - shutter close-
        /// <summary>
        /// This function closes the camera shutter.
        /// </summary>
        private static void shutterClose()
            {
            try
                {
                // The progress message comes first, so it is shown even when the abort check below
                // ends the step.
                pProgress.SetMessageInvoke("closing the camera shutter...");

                // exit function (and later state machine) if abort is pressed
                if (g_ProcessActive != E_Process.closeShutter)
                    return;

                // A write value of 1 closes the shutter; on success ReadWrite sets g_ShutterClosed
                // and records g_ShutterCloseGrabCounts.
                if (!RequestReadWrite(E_Command.setShutter, 1))
                    uUtility.ShowExclamMessage("The camera shutter could not be closed."
                                     ,
                                   "",
                                   "Close Camera Shutter"
                                     );
                }
            catch (Exception ex)
                {
                pException.ProcessException(ex);
                }

            } // end of shutterClose
        #endregion

        #region - shutter open-
        /// <summary>
        /// This function opens the camera shutter.
        /// </summary>
        private static void shutterOpen()
            {
            try
                {
                pProgress.SetMessageInvoke("opening the camera shutter...");

                // exit function (and later state machine) if abort is pressed
                if (g_ProcessActive != E_Process.openShutter)
                    return;

                // A write value of 0 opens the shutter; on success ReadWrite clears
                // g_ShutterClosed and records g_ShutterOpenGrabCounts.
                if (!RequestReadWrite(E_Command.setShutter, 0))
                    uUtility.ShowExclamMessage("The camera shutter could not be opened."
                                     ,   
                                       "",
                                       "Open Camera Shutter"
                                     );
                }
            catch (Exception ex)
                {
                pException.ProcessException(ex);
                }

            } // end of shutterOpen function
        #endregion
        #endregion

        #region - detector calibration range change -
        /// <summary>
        /// This function sets the appropriate camera settings for a detector calibration range.
        /// </summary>
        private static void setCalRange()
            {
            Cursor origCursor = null;
            bool success = false;

            try
                { 
                // Saves the cursor so the finally can restore it on every exit path, aborts
                // included.
                origCursor = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;

                pProgress.SetMessageInvoke("setting calibration range gain...");
                // exit function (and later state machine) if abort is pressed
                if (g_ProcessActive != E_Process.setCalRange)
                    return;



                // The four settings for the current lens and range are sent in order: gain,
                // integration time, active bias, skimming bias. Each later step runs only if the
                // previous one succeeded.
                success = RequestReadWrite(E_Command.setGain, (int)p_GainMode[uCal.g_Lens, uCal.g_Range]);
                if (!success)
                    pMessages.AddMessageInvoke("The camera gain could not be set.");

                if (success)
                    {
                    pProgress.SetMessageInvoke("setting calibration range integration time...");
                    // exit function (and later state machine) if abort is pressed
                    if (g_ProcessActive != E_Process.setCalRange)
                        return;

                    // Only reached after the gain was accepted, so a failed gain leaves the
                    // camera's other three settings unchanged.
                    success = RequestReadWrite(E_Command.setIntTime, p_IntTime[uCal.g_Lens, uCal.g_Range]);
                    if (!success)
                        pMessages.AddMessageInvoke("The camera integration time could not be set.");
                    }

                if (success)
                    {
                    pProgress.SetMessageInvoke("setting calibration range active bias...");
                    // exit function (and later state machine) if abort is pressed
                    if (g_ProcessActive != E_Process.setCalRange)
                        return;

                    // The GFID value comes from the table loaded by LoadINIFixed_AtomSetup, which
                    // bounds it to the same 0 to 3.6 that ReadWrite checks.
                    success = RequestReadWrite(E_Command.setGFID, p_GFID[uCal.g_Lens, uCal.g_Range]);
                    if (!success)
                        pMessages.AddMessageInvoke("The camera active bias could not be set.");
                    }

                if (success)
                   {
                    pProgress.SetMessageInvoke("setting calibration range skimming bias...");
                    // exit function (and later state machine) if abort is pressed
                    if (g_ProcessActive != E_Process.setCalRange)
                        return;

                    // The last setting. Success here means all four exchanges for this range
                    // completed.
                    success = RequestReadWrite(E_Command.setGSK, p_GSK[uCal.g_Lens, uCal.g_Range]);
                    if (!success)
                        pMessages.AddMessageInvoke("The camera skimming bias could not be set.");
                    }

                // Time-stamped after the sequence whether or not it succeeded. An abort returns
                // earlier and leaves the previous timestamp in place.
                QueryPerformanceCounter(out pCamOperation.g_SetDetParamsCounts);
                if (!success)
                    uUtility.ShowExclamMessage("The camera calibration range could not be set."
                                 ,   
                                  "",
                                  "Set Calibration Range"
                                 );
                }
            catch (Exception ex)
                {
                pException.ProcessException(ex);
                }
            finally
                {
                // Restored in the finally, so the wait cursor cannot outlive an exception or an
                // abort.
                Cursor.Current = origCursor;
                }


            } // end of setCalRange function
        #endregion

        #region - get camera detector and system temperatures -
        private static Task getCamTemp_Task()
            {
            // Runs both temperature reads on a thread-pool thread. ReadWrite posts the temperature
            // label updates back to the UI with BeginInvoke.
            return Task.Run(() =>
            {
                bool success = false;

                try
                    {
                    // exit function (and later state machine) if abort is pressed
                    if (g_ProcessActive != E_Process.getTemp)
                        return;

                    // read detector temp
                    success = RequestReadWrite(E_Command.getFPATemp);
                    // A failed detector read skips the system read entirely, so g_SysTempC keeps
                    // its previous value.
                    if (!success)
                        pMessages.AddMessageInvoke("The camera detector temperature could not be read.");

                    if (success)
                        {
                        // exit function (and later state machine) if abort is pressed
                        if (g_ProcessActive != E_Process.getTemp)
                            return;

                        success = RequestReadWrite(E_Command.getSYSTemp);
                        if (!success)
                            pMessages.AddMessageInvoke("The camera processor temperature could not be read.");
                        }
                    }
                catch (Exception ex)
                    {
                    pException.ProcessException(ex);
                    }

                } // end of anonymous function
            );

            } // end of getCamTemp_Task function
        #endregion

        #region - initiate touchup -
        private static void initiateTouchup()
            {
            // prepare for snap
            try
                {
                // Temperature and time are recorded before the shutter moves, so the next touchup
                // decision measures from when this one began; endTouchup records the time again at
                // completion.
                uCal.g_LastTouchUpTemp = uCal.g_DetTempAvgC;
                QueryPerformanceCounter(out uCal.g_LastTouchupCounts);

                // exit function (and later state machine) if abort is pressed
                if (g_ProcessActive != E_Process.touchup)
                    return;

                // close the shutter before starting touchup
                if (RequestReadWrite(E_Command.setShutter, 1))
                    {
                    // exit function (and later state machine) if abort is pressed
                    if (g_ProcessActive == E_Process.touchup)
                        {
                        // touchupStartInit only arms frame collection. The summing happens later,
                        // as frames arrive in AddTouchupImage.
                        touchupStartInit();
                        }
                    }
                else
                    {
                    // With the shutter still open, frames would not be dark, so the touchup is
                    // abandoned instead of armed.
                    uUtility.ShowExclamMessage("The camera shutter could not be closed and therefore the touchup calibration process will be terminated."
                                   ,   
                                      "",
                                      "Perform Touchup Calibration"
                                   );

                    // Releases the pump. Without this, g_ProcessActive would stay touchup and no
                    // queued process could ever start.
                    g_ProcessActive = E_Process.none;
                    }

                }
            catch (Exception ex)
                {
                pException.ProcessException(ex);
                }

            } // end of initiateTouchup
        #endregion

        #region - start - end touchup -
        private static void touchupStartInit()
            {
            try
                {
                // Counters reset and the accumulator cleared before adding is enabled, so the
                // first accepted frame cannot land on leftover data.
                p_TouchupSkipCount  = 0;
                p_TouchupImageCount = 0;
                MIL.MbufClear(p_milShutterSumU32, 0.0);
                // From here on, AddTouchupImage acts on every frame it is given.
                p_TouchupAddImages = true;
                }
            catch (Exception ex)
                {
                pException.ProcessException(ex);
                }

            } // end of touchupStartInit function

        public static void AddTouchupImage()
            {
            try
                {
                // Does nothing unless a touchup is armed, so it can be called for every frame.
                if (p_TouchupAddImages)
                    {
                    // For example, with a skip count of 1 and 20 images, the first call is
                    // skipped, the next 20 are summed, and the 21st call triggers endTouchup.
                    if (p_TouchupSkipCount < g_TouchupPreImagesToSkip)
                        {
                        p_TouchupSkipCount++;
                        }
                    else
                        {
                        // Adds the frame in uCal.g_milPreTouchupU16 to the 32-bit sum, saturating
                        // rather than wrapping.
                        MIL.MimArith(p_milShutterSumU32, uCal.g_milPreTouchupU16, p_milShutterSumU32, MIL.M_ADD + MIL.M_SATURATION);
                        p_TouchupImageCount++;   
                        
                        // Uses >= so that lowering g_TouchupImages during a run still ends
                        // collection at the next frame.
                        if (p_TouchupImageCount >= g_TouchupImages)
                            endTouchup();                                   
                        }
                    }
                }
            catch (Exception ex)
                {
                pException.ProcessException(ex);
                }

            } // end of AddTouchupImage

        private static void endTouchup()
            {
            MIL_ID milDestImageU16 = MIL.M_NULL;
            MIL_ID milResultContext = MIL.M_NULL;
            MIL_ID milCorrMaskImageU8  = MIL.M_NULL;
            MIL_ID milRankImageU16 = MIL.M_NULL;
            MIL_ID milConvImageU16 = MIL.M_NULL;
            MIL_ID milUniformityS16 = MIL.M_NULL;
            double maskX = 0;
            double maskY = 0;
            double maskAngle = 0;
            double medianGV = 0;
            MIL_ID milResult = MIL.M_NULL;
            MIL_ID milResult2 = MIL.M_NULL;

            MIL_ID milID = MIL.M_NULL;

            try
                {
                // Scratch images for the pipeline: average of the summed frames, its
                // median-filtered copy, and a box-smoothed copy of that. Subtracting the smoothed
                // image from the average leaves only small-scale structure; for example, a pixel
                // averaging 8030 over a smoothed 8000 gives an offset of 30.
                MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY, MIL.M_UNSIGNED + 16, MIL.M_IMAGE + MIL.M_PROC, ref milDestImageU16);
                MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY, MIL.M_UNSIGNED + 16, MIL.M_IMAGE + MIL.M_PROC, ref milRankImageU16);
                MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY, MIL.M_UNSIGNED + 16, MIL.M_IMAGE + MIL.M_PROC, ref milConvImageU16);
                // end initialize MIL

                p_TouchupAddImages = false;

                // exit function (and later state machine) if abort is pressed
                if (g_ProcessActive != E_Process.touchup)
                    return;

                // open the shutter when finished
                if (!RequestReadWrite(E_Command.setShutter, 0))
                    {
                    // A failure to reopen only warns. The offset is still computed from the frames
                    // already summed.
                    uUtility.ShowExclamMessage("The camera shutter could not be opened to end the touchup calibraton."
                                 ,   
                                  "",
                                  "End Touchup Calibration"
                                 );
                    }            

                // sum of imgs divided by number of imgs to determine the "average" offset image
                MIL.MimArith(p_milShutterSumU32, p_TouchupImageCount, milDestImageU16, MIL.M_DIV_CONST); 

                // create destination buffers for this one set of data. must be allocated as touchup buffers since they go into queue and are persistent.
                MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY, MIL.M_SIGNED + 16, MIL.M_IMAGE + MIL.M_PROC, ref milResult2);

                // rank filter to remove impulse (salt and pepper) response
                MIL.MimRank(milDestImageU16, milRankImageU16, p_milTouchupRankStructElemU32, MIL.M_MEDIAN, MIL.M_GRAYSCALE);        

                // convolve to remove high spatial-frequency response
                MIL.MimConvolve(milRankImageU16, milConvImageU16, p_milTouchupConvKernelU8);     

                // subtract filtered image thus producing the calibration map
                MIL.MimArith(milDestImageU16, milConvImageU16, milResult2, MIL.M_SUB + MIL.M_SATURATION);   

                // limit correction magnitude if enabled
                if (g_TouchupCorrectionLimiting)
                    {
                    // The limit is set in kelvin and converted to counts with
                    // uCal.g_16BitResolution. MIN_CONST followed by MAX_CONST clamps each value to
                    // plus or minus that amount.
                    MIL.MimArith(milResult2, g_TouchupMaxCorrectionK * uCal.g_16BitResolution, milResult2, MIL.M_MIN_CONST);
                    // Clamping to the minimum, then to the maximum, bounds each value on both
                    // sides. With a 10 K limit and a resolution of 20 counts per kelvin, offsets
                    // are limited to plus or minus 200.
                    MIL.MimArith(milResult2, -g_TouchupMaxCorrectionK * uCal.g_16BitResolution, milResult2, MIL.M_MAX_CONST);
                    }

                // update queue
                if (Que_milTouchupOffsetS16.Count >= g_TouchupsToAverage)
                    {
                    // When the queue already holds g_TouchupsToAverage images, the oldest is
                    // removed and freed first. With a limit of 3 and three queued, the first
                    // touchup's offset drops out.
                    milID = Que_milTouchupOffsetS16.Dequeue();
                    if (milID != MIL.M_NULL)
                        {
                        MIL.MbufFree(milID);
                        milID = MIL.M_NULL;
                        }
                    }
                // The queue now owns milResult2, which is why the finally below does not free it.
                Que_milTouchupOffsetS16.Enqueue(milResult2);


                 // Builds a second, uniformity, image only when pAtomSettings enables it. Its
                 // queue is trimmed by the same rule as the offset queue.
                 if (pAtomSettings.g_UniformShutterTouchups == true)
                    {
                    // Allocated here and handed to the uniformity queue at the end of this block,
                    // so it is not freed in the finally.
                    MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY, MIL.M_SIGNED + 16, MIL.M_IMAGE + MIL.M_PROC, ref milUniformityS16);

                    // subtract the touchup offset from the averaged shutter image
                    MIL.MimArith(milDestImageU16, milResult2, milDestImageU16, MIL.M_SUB + MIL.M_SATURATION);

                    // Get shutter median in region of interest
                    MIL.MgraAllocList(uMil.g_milSystem, MIL.M_DEFAULT, ref milCorrMaskImageU8);
                    MIL.MimAlloc(uMil.g_milSystem, 16, MIL.M_DEFAULT, ref milResultContext);
                    MIL.MimControl(milResultContext, 2509, MIL.M_ENABLE);
                    MIL.MimAllocResult(uMil.g_milSystem, MIL.M_DEFAULT, 281474976710656, ref milResult);

                    // The mask is centred on the image; for a 640 x 480 image the centre is (320,
                    // 240).
                    maskX = uCal.g_ImageSizeX / 2.0;
                    maskY = uCal.g_ImageSizeY / 2.0;
                    maskAngle = 0;

                    // Both dimensions come from integer division by 8, for example 80 and 60 for a
                    // 640 x 480 image.
                    MIL.MgraRectAngle(uGraphics.g_gcGraphics, milCorrMaskImageU8, maskX, maskY, uCal.g_ImageSizeX / 8, uCal.g_ImageSizeY / 8, maskAngle, 2);         // maskX, mask_Y, half-width, half-height, angle 
                    // Limits the following statistics to the mask area instead of the whole image.
                    MIL.MbufSetRegion(milDestImageU16, milCorrMaskImageU8, MIL.M_DEFAULT, 525703, MIL.M_DEFAULT);
                    MIL.MimStatCalculate(milResultContext, milDestImageU16, milResult, MIL.M_DEFAULT);
                    // The statistic for the masked area is read into medianGV, which then becomes
                    // the divisor for the whole image.
                    MIL.MimGetResult(milResult, 343597386189, ref medianGV);
                    // Removes the region again, so the division below covers every pixel.
                    MIL.MbufSetRegion(milDestImageU16, MIL.M_NULL, MIL.M_DEFAULT, 3, MIL.M_DEFAULT);

                    // normalize difference values by the median
                    MIL.MimArith(milDestImageU16, medianGV, milUniformityS16, MIL.M_DIV_CONST + MIL.M_SATURATION);

                    // limit correction magnitude if enabled
                    if (g_TouchupCorrectionLimiting)
                        {
                        // The same count limit as the offset image, applied to the normalised
                        // uniformity values.
                        MIL.MimArith(milUniformityS16, g_TouchupMaxCorrectionK * uCal.g_16BitResolution, milUniformityS16, MIL.M_MIN_CONST);
                        MIL.MimArith(milUniformityS16, -g_TouchupMaxCorrectionK * uCal.g_16BitResolution, milUniformityS16, MIL.M_MAX_CONST);
                        }

                    // update queue
                    if (Que_milUniformityOffsetS16.Count >= g_TouchupsToAverage)
                        {
                        milID = Que_milUniformityOffsetS16.Dequeue();
                        if (milID != MIL.M_NULL)
                            {
                            MIL.MbufFree(milID);
                            milID = MIL.M_NULL;
                            }
                        }
                    // The uniformity queue takes ownership of milUniformityS16.
                    Que_milUniformityOffsetS16.Enqueue(milUniformityS16);
                    }

                // Recomputes the averaged offset straight away, so the new touchup takes effect
                // without waiting for another caller.
                CalcTouchupOffset();

                // Overwrites the start time recorded in initiateTouchup with the completion time.
                QueryPerformanceCounter(out uCal.g_LastTouchupCounts);
                }
            catch (Exception ex)
                {
                pException.ProcessException(ex);
                }
            finally
                {
                // Frees only the scratch images and statistics objects. The two images pushed into
                // the queues stay alive.
                if (milDestImageU16 != MIL.M_NULL)
                    MIL.MbufFree(milDestImageU16);
                if (milRankImageU16 != MIL.M_NULL)
                    MIL.MbufFree(milRankImageU16);
                if (milConvImageU16 != MIL.M_NULL)
                    MIL.MbufFree(milConvImageU16);
                if (milCorrMaskImageU8!= MIL.M_NULL)
                    MIL.MgraFree(milCorrMaskImageU8);
                if (milResult != MIL.M_NULL)
                    MIL.MimFree(milResult);
                if (milResultContext != MIL.M_NULL)
                    MIL.MimFree(milResultContext);

                // Always releases the pump, including after an abort or an exception, because
                // runProcessPump left touchup active.
                g_ProcessActive = E_Process.none;
                }

            } // end of endTouchup function
        #endregion

        #region - calc touchup offset -
        /// <summary>
        /// This function calculates the touchup offset values by averaging the touchups acquired across the sections indicated by the queue length.
        /// </summary>
        public static void CalcTouchupOffset()
            {
            // Averages every queued offset into one signed image and hands it to
            // touchupOffset_Assign. The uniformity average, when enabled, is scaled and added on
            // top first.
            MIL_ID milImageSumS16    = MIL.M_NULL;
            MIL_ID milImageSumUniformityS16 = MIL.M_NULL;
            int       queueInd       = 0;

                try
                    {
                    // exit function if the calculation is already in progress on another thread
                    if (p_CalcTouchupOffsetsInProgress)
                        return;

                    // ini variables
                    p_CalcTouchupOffsetsInProgress = true;
                    // Allocated and cleared on each call and freed in the finally. With an empty
                    // queue it stays zero and is assigned as a zero offset.
                    MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY, MIL.M_SIGNED + 16, MIL.M_IMAGE + MIL.M_PROC, ref milImageSumS16);
                    MIL.MbufClear(milImageSumS16, 0.0);

                    // sum all the images in the queue and then divide
                    if (Que_milTouchupOffsetS16.Count == 1)
                        {
                        // A single entry is copied unchanged, avoiding a needless divide by 1.
                        MIL.MbufCopy(Que_milTouchupOffsetS16.ElementAt(queueInd), milImageSumS16);
                        }
                    else
                        {
                        for (queueInd = 0; queueInd < Que_milTouchupOffsetS16.Count; queueInd++)
                            {
                            // Saturating adds. For example, offsets of 6, 9 and 12 at one pixel
                            // sum to 27, and the divide below gives 9.
                            MIL.MimArith(Que_milTouchupOffsetS16.ElementAt(queueInd), milImageSumS16, milImageSumS16, MIL.M_ADD + MIL.M_SATURATION);
                            }

                        if (Que_milTouchupOffsetS16.Count > 1)
                            {
                            // Divides by the live queue length, not by g_TouchupsToAverage, so a
                            // queue that is not yet full is still averaged correctly.
                            MIL.MimArith(milImageSumS16, Que_milTouchupOffsetS16.Count, milImageSumS16, MIL.M_DIV_CONST);
                            }
                        }

                    // The uniformity average is scaled by the user level divided by 100, then
                    // added to the offset. A level of 50 halves it before the add.
                    if (pAtomSettings.g_UniformShutterTouchups == true)
                        {
                        MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY, MIL.M_SIGNED + 16, MIL.M_IMAGE + MIL.M_PROC, ref milImageSumUniformityS16);
                        MIL.MbufClear(milImageSumUniformityS16, 0.0);
                        // Same single-copy or sum-and-divide logic as the offset queue, on the
                        // uniformity images.
                        if (Que_milUniformityOffsetS16.Count == 1)
                            {
                            MIL.MbufCopy(Que_milUniformityOffsetS16.ElementAt(0), milImageSumUniformityS16);
                            }
                        else
                            {
                            for (queueInd = 0; queueInd < Que_milUniformityOffsetS16.Count; queueInd++)
                                {
                                MIL.MimArith(Que_milUniformityOffsetS16.ElementAt(queueInd), milImageSumUniformityS16, milImageSumUniformityS16, MIL.M_ADD + MIL.M_SATURATION);
                                }

                            if (Que_milUniformityOffsetS16.Count > 1)
                                {
                                MIL.MimArith(milImageSumUniformityS16, Que_milUniformityOffsetS16.Count, milImageSumUniformityS16, MIL.M_DIV_CONST);
                                }
                            }

                        // compensate with users input
                        MIL.MimArith(milImageSumUniformityS16, pAtomSettings.g_UniformShutterTouchupLevel / TOUCHUP_MAX_CORRECTION_MAX, milImageSumUniformityS16, MIL.M_MULT_CONST + MIL.M_SATURATION);

                        // add uniformity values to nuc values
                        MIL.MimArith(milImageSumS16, milImageSumUniformityS16, milImageSumS16, MIL.M_ADD + MIL.M_SATURATION);
                        }

                    // update calibration map offset and signal main loop to use it
                    touchupOffset_Assign(milImageSumS16);
                    // Cleared only after the assignment, so an overlapping call cannot start from
                    // a half-built sum.
                    p_CalcTouchupOffsetsInProgress = false;
                    }
                catch (Exception ex)
                    {
                    pException.ProcessException(ex);
                    // Also cleared on failure; otherwise every later call would return at the
                    // guard and no offset would ever change again.
                    p_CalcTouchupOffsetsInProgress = false;
                    }
                finally
                    {
                    // The temporary sums are freed whatever happened. The queued images are left
                    // untouched.
                    if (milImageSumS16 != MIL.M_NULL)
                        MIL.MbufFree(milImageSumS16);
                    if (milImageSumUniformityS16 != MIL.M_NULL)
                        MIL.MbufFree(milImageSumUniformityS16);
                    }

                } // end of CalcTouchupOffset function
        #region - touchupOffset_Assign function -
        /// <summary>
        /// This function assigns the new touchup offset image. It uses a thread locker in case this is called concurrently.
        /// </summary>
        static void touchupOffset_Assign(MIL_ID milImageS16_)
            {
            try
                {
                // The same lock as TouchupOffset_Apply, so the offset is never replaced while it
                // is being subtracted.
                lock (p_Touchup_ThreadLock)
                    {
                    // increment the thread lock if enabled            
                    if (pPerformance.g_TouchupLockEnable)
                        pPerformance.g_TouchupLock++;

                    // Copies into the persistent offset buffer instead of swapping handles. The
                    // caller can then free its temporary image immediately.
                    MIL.MbufCopy(milImageS16_, p_milTouchupOffsetS16);
                    }
                }
            catch (Exception ex)
                {
                pException.ProcessException(ex);
                }

            } // end of touchupOffset_Assign function
        #endregion

        #region - TouchupOffset_Apply function -
        /// <summary>
        /// This function applies the previously calculated touchup offset. 
        /// </summary>
        public static void TouchupOffset_Apply()
            {
            try
                {
                // Holding the lock for the subtraction keeps touchupOffset_Assign from rewriting
                // the offset midway through.
                lock (p_Touchup_ThreadLock)
                    {
                    // increment the thread lock if enabled            
                    if (pPerformance.g_TouchupLockEnable)
                        pPerformance.g_TouchupLock++;

                    // Subtracts the signed offset from the calibration image in place, saturating
                    // at the ends of the 16-bit range. A pixel of 5000 with an offset of -20
                    // becomes 5020; a pixel of 10 with an offset of 30 becomes 0.
                    MIL.MimArith(uCal.g_milCalU16, p_milTouchupOffsetS16, uCal.g_milCalU16, MIL.M_SUB + MIL.M_SATURATION);
                    }
                }
            catch (Exception ex)
                {
                pException.ProcessException(ex);
                }

            } // end of TouchupOffset_Apply function
        #endregion
        #endregion

        #region - com port control -
        /// <summary>
        /// This function opens camera communication com port appropriate for the camera core.
        /// </summary>
        /// <returns>true means com port is open</returns>
        public static bool OpenPort()
            {
            int baudEnum = 0;

            try
                {
                // An already open port is left as it is and reported as open. New timeout or baud
                // settings are not applied until it is closed and reopened.
                if (g_ComPort.IsOpen)           // exit if already open
                    {
                    uUtility.ShowExclamMessage("The camera communication com port is already open."
                                ,  
                                  "",
                                  "Open Com Port"
                                );

                    return true;
                    }

                // Maps the stored baud enum to its numeric rate.
                switch (pAtomSettings.g_SerPortBaudEnum)
                    {
                    case pAtomSettings.E_SerPortBaud.baud_4800:
                        baudEnum = 4800;
                        break;
                    case pAtomSettings.E_SerPortBaud.baud_9600:
                        baudEnum = 9600;
                        break;
                    case pAtomSettings.E_SerPortBaud.baud_19200:
                        baudEnum = 19200;
                        break;
                    case pAtomSettings.E_SerPortBaud.baud_38400:
                        baudEnum = 38400;
                        break;
                    case pAtomSettings.E_SerPortBaud.baud_57600:
                        baudEnum = 57600;
                        break;
                    case pAtomSettings.E_SerPortBaud.baud_115200:
                        baudEnum = 115200;
                        break;
                    case pAtomSettings.E_SerPortBaud.baud_230400:
                        baudEnum = 230400;
                        break;
                    }

                // Settings are applied on every open, including the read and write timeouts. This
                // is the only place the timeout settings reach the port.
                g_ComPort.PortName          = pAtomSettings.g_ComPortName;
                g_ComPort.BaudRate          = baudEnum;          
                g_ComPort.DataBits          = 8;                                                    
                g_ComPort.StopBits          = StopBits.One;      
                g_ComPort.Parity            = Parity.None;       
                g_ComPort.Handshake         = Handshake.None;   
                g_ComPort.RtsEnable         = false;
                g_ComPort.Encoding          = Encoding.ASCII;                    
                g_ComPort.WriteBufferSize   = 2048;
                g_ComPort.ReadBufferSize    = 4096;
                // A read that waits longer than this for its first byte throws TimeoutException,
                // which ReadWrite turns into readTimeout.
                g_ComPort.ReadTimeout       = g_ReadBufferTimeoutMs;
                g_ComPort.WriteTimeout      = g_WriteBufferTimeoutMs;

                // open port
                waitBetweenCalls();
                // Opened only after the minimum gap since the previous port call, like every other
                // port operation here.
                g_ComPort.Open();

                // record time of this call
                QueryPerformanceCounter(out p_LastCallCounts);
                }
            catch (Exception ex)
                {
                // The failure is shown with full exception detail and also reported. The method
                // then falls through and returns the port's real state.
                uUtility.ShowExclamMessage("An error occurred while opening camera communication com port: " + pAtomSettings.g_ComPortName + ".\r\n\n" + ex.Message + "\r\n\n" + "\r\n\n" + ex.TargetSite + ex.Source + "\r\n\n" + ex.InnerException + "\r\n\n" + ex.StackTrace
                                ,   
                                  "",
                                  "Open Com Port"
                                );
                pException.ProcessException(ex);
                }

            // Keeps the form's port checkbox in step with the actual state, whether the open
            // worked or not.
            if (g_FLoaded)
                g_Form.IchkPortOpen_Checked = g_ComPort.IsOpen;

            // Returns the port state rather than a success flag, so an already-open port also
            // counts as true.
            return g_ComPort.IsOpen;

            } // end of OpenPort function
        #endregion

        #region - close com port-
        /// <summary>
        /// This function closes the camera communication com port.
        /// </summary>
        /// <returns>true means com port is closed</returns>
        public static bool ClosePort()
            {
            try
                {
                // Closing also respects the gap after the last port call, so a close right after a
                // command does not cut off its reply.
                waitBetweenCalls();
                g_ComPort.Close();

                // record time of this call
                QueryPerformanceCounter(out p_LastCallCounts);
                }
            catch (Exception)
                {
                // The exception is only turned into a message; the return value below still
                // reflects whether the port ended up closed.
                uUtility.ShowExclamMessage("An error occurred while closing camera communication com port: "+ pAtomSettings.g_ComPortName + "."
                                ,   
                                  "",
                                  "Close Com Port"
                                );
                }
            if (g_FLoaded)
                g_Form.IchkPortOpen_Checked = g_ComPort.IsOpen;

            // True means closed, the opposite of what OpenPort returns.
            return !(g_ComPort.IsOpen);

            } // end of ClosePort function
        #endregion

        #region - requestReadWrite with retries--

        #region - RequestReadWrite without data buffer-
        /// <summary>
        /// This public function retries the read write function based on the number of attempts and repeat delays. It attempts to cycle camera power after all read/write time out attempts have been processed.
        /// </summary>
        /// <param name="command_">command to send to camera</param>
        /// <param name="writeVal_">optinal value to write to camera</param>
        /// <returns>read write success fail</returns>
        public static bool RequestReadWrite(E_Command command_, double writeVal_ = 0)
            {
            E_Status  retStatus   = E_Status.readWriteSuccess;
            int       rwAttempts = 0;
            int       rtAttempts = 0;

            try
                {
                // With the port closed, returns false before any retry or power cycle is
                // attempted.
                if (!g_ComPort.IsOpen)                  // exit function if port is not open
                    return false;

                // Marks the whole retry cycle, including the delays, as busy. The finally clears
                // it on every exit.
                g_ReadWriteRequestInProgress = true;
                while (true)
                    {
                    // increment attempts and end function if read write attempts exceed number specified
                    rwAttempts++;
                    // Outer loop: each pass is one full attempt, made up of the inner timeout loop
                    // and then a result check.
                    if (rwAttempts > g_ReadWriteFailAttempts)
                        {
                        pProgress.SetMessageInvoke("camera max read/write attempts failed");
                        break;
                        }
                    pProgress.SetMessageInvoke("camera read/write attempt with fail check: " + rtAttempts.ToString());


                    // attempt specified number of read/write timeouts
                    while (true)
                        {                   
                        // Inner loop: repeats ReadWrite only while it keeps returning readTimeout,
                        // waiting the timeout repeat delay in between.
                        rtAttempts++;
                        if (rtAttempts > g_ReadTimeoutAttempts)
                            {
                            pProgress.SetMessageInvoke("camera max read timeout attempts failed");
                            break;
                            }
                        pProgress.SetMessageInvoke("camera read/write attempt with read timeout check: " + rtAttempts.ToString());

                        // do the read/write
                        retStatus = ReadWrite(command_,writeVal_);

                        // repeat only after a read timeout
                        if (retStatus != E_Status.readTimeout)
                            break;

                        // The delay is converted from seconds to milliseconds and truncated; 1.0 s
                        // becomes 1000 ms.
                        uUtility.DelayMs((int)(1000 * g_ReadTimeoutRepeatDelaySec));
                        } // end of "attempt specified number of read/write timeouts" loop

                    // if successful then end the function
                    if (command_ == E_Command.handshake && retStatus == E_Status.hanshakeSuccess || 
                        command_ != E_Command.handshake && retStatus == E_Status.readWriteSuccess)
                        {
                        // Success depends on the command: a handshake needs hanshakeSuccess, every
                        // other command needs readWriteSuccess. Any other result waits the fail
                        // repeat delay and tries again.
                        break;
                        }

                    // wait before retrying
                    uUtility.DelayMs((int)(1000 * g_ReadWriteFailRepeatDelaySec));
                    }

                // determine function exit result
                switch (retStatus)
                    {
                    case E_Status.hanshakeSuccess:
                    case E_Status.readWriteSuccess:
                        // Only these two statuses count as success; every other status falls to
                        // the failure branch.
                        return true;
                    // After all attempts fail, a non-handshake command triggers a power cycle
                    // through uCom when communication is on. A handshake never does.
                    default:

                        // attempt to cycle camera power if appropriate
                        if (command_ != E_Command.handshake && uCom.g_ComOn)                             // don't cycle when running the first handshake. let the handshake cycle the power if needed
                            uCom.CyclePower(uCom.E_ErrSource.serial);

                        // exit function with fail exit
                        return false;
                    }


                }
            catch (Exception ex)
                {
                // Any unexpected exception counts as a plain failure, with no power cycle.
                pException.ProcessException(ex);
                return false;
                }

            finally
                {
                // Cleared here, so an exception or early return cannot leave the retry cycle
                // marked busy.
                g_ReadWriteRequestInProgress = false;
                }

            } // end of RequestReadWrite function
        #endregion

        #region - ReadWrite without data buffer-
        /// <summary>
        /// This function sends a command to the camera and processes the camera response.
        /// </summary>
        /// <param name="command_">command to send to camera</param>
        /// <param name="writeVal_">optinal value to write to camera</param>
        /// <returns>detailed read write status</returns>
        public static E_Status ReadWrite(E_Command command_, double writeVal_ = 0)
            {
            // Builds one command, sends it after the minimum gap, waits for the expected reply
            // length, and validates and parses the reply. It returns a detailed E_Status and never
            // retries; that is RequestReadWrite's job.
            int        bytesRead    = 0;
            byte[]     cmdArray    = null;
            int        cmdBytes    = 0;
            byte[]     retArray    = null;       
            int        retBytes    = 0;
            E_Status   retEnum     = E_Status.cam_ok;
            string     returnedCmd = "";
            int        crcUp       = 0;
            int        crcLo       = 0;
            int        combByte    = 0;
            int        str         = 0;
            int        crc         = 0;
            double     intTime     = 0;
            int        writeInt    = 0;
            double     dblTemp    = 0;
            double     dblSktTemp    = 0;
            e_ReadWrite readWrite  = e_ReadWrite.write;
            // Records whether this call set g_ReadWriteInProgress, so the finally clears only its
            // own flag and never another call's.
            bool       ownsBusy    = false;

            try
                {
                // exit function if port is not open
                if (!g_ComPort.IsOpen)
                    return E_Status.serPortNotOpen;

                // exit function if another read write is in progress
                if (g_ReadWriteInProgress)
                    {
                    if (command_ == E_Command.getFPATemp || command_ == E_Command.getSYSTemp)
                        {
                        pMessages.AddMessageInvoke("A serial com read/write is already in progress: (Procedure " + Enum.GetName(typeof(E_Command),command_) + ").");
                        }
                    else
                        {
                        pMessages.AddMessageInvoke("A serial com read/write is already in progress: (Procedure " + Enum.GetName(typeof(E_Command), command_) + ").");
                        }

                    // Returned before the busy flag is taken, leaving the exchange already running
                    // untouched.
                    return E_Status.readWriteInProgress;
                    }
                // Taken before the value checks below, so even a rejected value goes through the
                // finally that clears it.
                g_ReadWriteInProgress = true;
                ownsBusy = true;

                // store commands in the command array
                switch (command_)
                    {
                    // handshake 
                    case E_Command.handshake:
                        // The handshake is a single byte with no CRC; three bytes are expected
                        // back.
                        cmdBytes = 1;
                        cmdArray = new byte[cmdBytes];
                        cmdArray[0] = 0xB6;

                        retBytes = 3;
                        retArray = new byte[retBytes];

                        break;
                        
                    // get AFE gain
                    case E_Command.getAFEgain:
                        // Non-handshake commands reserve their final two bytes, zero-filled by the
                        // allocation, for the CRC written after this switch.
                        cmdBytes = 6;
                        cmdArray = new byte[cmdBytes];
                        cmdArray[0] = 0xA5;
                        cmdArray[1] = 0x52;
                        cmdArray[2] = 0x22;
                        cmdArray[3] = 0x00;
                    
                        retBytes = 9;
                        retArray = new byte[retBytes];

                        break;

                    // get FPA temp
                    case E_Command.getFPATemp:
                        // Cleared before the exchange, so the pump processes a detector
                        // temperature only if this exchange parses a fresh value.
                        uCom.g_NewDetTempRetrieved = false;

                        cmdBytes = 6;
                        cmdArray = new byte[cmdBytes];
                        cmdArray[0] = 0xA5;
                        cmdArray[1] = 0x52;
                        cmdArray[2] = 0x1C;
                        cmdArray[3] = 0x00;

                        retBytes = 9;
                        retArray = new byte[retBytes];

                        break;
                        
                    // get system temp
                    case E_Command.getSYSTemp:
                        cmdBytes = 6;
                        cmdArray = new byte[cmdBytes];
                        cmdArray[0] = 0xA5;
                        cmdArray[1] = 0x52;
                        cmdArray[2] = 0x1E;
                        cmdArray[3] = 0x00;
                    
                        retBytes = 9;
                        retArray = new byte[retBytes];

                        break;
                        
                    // get shutter open/close state
                    case E_Command.getShutter:
                        cmdBytes = 6;
                        cmdArray = new byte[cmdBytes];
                        cmdArray[0] = 0xA5;
                        cmdArray[1] = 0x52;
                        cmdArray[2] = 0x94;
                        cmdArray[3] = 0x00;
                    
                        // getShutter expects an 8-byte reply, one fewer than the 16-bit reads,
                        // because the state is a single byte.
                        retBytes = 8;
                        retArray = new byte[retBytes];

                        break;

                    // set shutter
                    case E_Command.setShutter:
                        // Only 0 and 1 are accepted; the value is returned as wrongSetShutterVal
                        // before anything is written to the port.
                        if (writeVal_ != 0 && writeVal_ != 1)
                            {
                            pMessages.AddMessageInvoke("The value: " + writeVal_.ToString() + " is out of range while setting the camera shutter position.");
                            return E_Status.wrongSetShutterVal;
                            }
                    
                        // Seven bytes: four fixed, the one-byte value, and two CRC bytes.
                        cmdBytes = 7;
                        cmdArray = new byte[cmdBytes];
                        cmdArray[0] = 0xA5;
                        cmdArray[1] = 0x57;
                        cmdArray[2] = 0x94;
                        cmdArray[3] = 0x01;
                        // writeVal_ is already 0 or 1 at this point, so the byte cast is exact.
                        cmdArray[4] = (byte)writeVal_;
                    
                        retBytes = 7;
                        retArray = new byte[retBytes];

                        break;

                    // get gain
                    case E_Command.getGain:
                        cmdBytes = 6;
                        cmdArray = new byte[cmdBytes];
                        cmdArray[0] = 0xA5;
                        cmdArray[1] = 0x52;
                        cmdArray[2] = 0x24;
                        cmdArray[3] = 0x00;

                        retBytes = 8;
                        retArray = new byte[retBytes];

                        break;
                        
                    // set gain
                    case E_Command.setGain:
                        // Accepts exactly the six E_Gain values, 0 to 5.
                        if (writeVal_ != 0 && writeVal_ != 1 &&  writeVal_ != 2 && writeVal_ != 3 && writeVal_ != 4 && writeVal_ != 5)
                            {
                            pMessages.AddMessageInvoke("The value: " + writeVal_.ToString() + " is out of range while setting the camera gain.");
                            return E_Status.wrongSetGainVal;
                            }

                        cmdBytes = 7;
                        cmdArray = new byte[cmdBytes];
                        cmdArray[0] = 0xA5;
                        cmdArray[1] = 0x57;
                        cmdArray[2] = 0x24;
                        cmdArray[3] = 0x01;
                        writeInt = (byte)writeVal_;
                        // The gain index is sent shifted left by one bit, so gain_1_86 (2) goes
                        // out as 4. getGain shifts the reply back.
                        writeInt = writeInt << 1;
                        cmdArray[4] = (byte)writeInt;

                        retBytes = 7;
                        retArray = new byte[retBytes]; 
                        
                        break; 

                    // get integration time
                    case E_Command.getIntTime:
                        cmdBytes = 6;
                        cmdArray = new byte[cmdBytes];
                        cmdArray[0] = 0xA5;
                        cmdArray[1] = 0x52;
                        cmdArray[2] = 0x25;
                        cmdArray[3] = 0x00;
               
                        retBytes = 9;
                        retArray = new byte[retBytes];

                        break;
                        
                    // set integration time
                    case E_Command.setIntTime:
                        // Range check against 0 to INT_TIME_MAX, before the per-core scaling.
                        if (writeVal_ < 0 || writeVal_ > INT_TIME_MAX)
                            {
                            pMessages.AddMessageInvoke("The value: " + writeVal_.ToString() + " is out of range while setting the camera integration time.");
                            return E_Status.wrongSetIntTimeVal;
                            }
                            
                        cmdBytes = 8;
                        cmdArray = new byte[cmdBytes];
                        cmdArray[0] = 0xA5;
                        cmdArray[1] = 0x57;
                        cmdArray[2] = 0x25;
                        cmdArray[3] = 0x02;
                        // The scale depends on the core: 20 counts per unit for Atom640 and its
                        // _75 simulator, 10 for Atom640_75. Convert.ToInt16 rounds to the nearest
                        // count, ties to even.
                        switch (uCal.g_Core)
                            {
                            case uCal.E_Core.Atom640:
                            case uCal.E_Core.Atom640_75_Sim:
                                intTime = Convert.ToInt16(20 * writeVal_);
                                break;
                            case uCal.E_Core.Atom640_75:
                                intTime = Convert.ToInt16(10 * writeVal_);
                                break;
                            }
                        // Sent high byte first. For example, 62.7 on an Atom640 scales to 1254,
                        // which goes out as 0x04, 0xE6.
                        cmdArray[4] = (byte)((short)intTime >> 8);
                        cmdArray[5] = (byte)((short)intTime & 0xFF);
                    
                        retBytes = 7;
                        retArray = new byte[retBytes];

                        break;
                                 
                    // get GFID
                    case E_Command.getGFID:
                        cmdBytes = 6;
                        cmdArray = new byte[cmdBytes];
                        cmdArray[0] = 0xA5;
                        cmdArray[1] = 0x52;
                        cmdArray[2] = 0x30;
                        cmdArray[3] = 0x00;
                    
                        retBytes = 9;
                        retArray = new byte[retBytes];                       
                        
                        break;
                                               
                    // set GFID
                    case E_Command.setGFID:
                        // Compared with a literal 3.6, not GFID_MAX.
                        if (writeVal_ < 0 || writeVal_ > 3.6)
                            {
                            pMessages.AddMessageInvoke("The value: " + writeVal_.ToString() + " is out of range while setting the camera GFID.");
                            return E_Status.wrongSetGfidVal;
                            }
                    
                        cmdBytes = 8;
                        cmdArray = new byte[cmdBytes];
                        cmdArray[0] = 0xA5;
                        cmdArray[1] = 0x57;
                        cmdArray[2] = 0x30;
                        cmdArray[3] = 0x02;
                        // The value is scaled by 819.2, rounded, and shifted left four bits. For
                        // example, 2.85 gives 2335, shifted to 37360, sent as 0x91, 0xF0. The
                        // maximum of 3.6 gives 47184, which still fits in two bytes.
                        writeInt = Convert.ToInt16(819.2 * writeVal_);
                        writeInt = writeInt << 4;
                        cmdArray[4] = (byte)((writeInt >> 8) & 0xFF);
                        cmdArray[5] = (byte)(writeInt & 0xFF);

                        retBytes = 7;
                        retArray = new byte[retBytes];

                        break;

                    // get GSK
                    case E_Command.getGSK:
                        cmdBytes = 6;
                        cmdArray = new byte[cmdBytes];
                        cmdArray[0] = 0xA5;
                        cmdArray[1] = 0x52;
                        cmdArray[2] = 0x2E;
                        cmdArray[3] = 0x00;

                        retBytes = 9;
                        retArray = new byte[retBytes];

                        break;

                    // set GSK
                    case E_Command.setGSK:
                        if (writeVal_ < 0 || writeVal_ > 3.6)
                            {
                            pMessages.AddMessageInvoke("The value: " + writeVal_.ToString() + " is out of range while setting the camera GSK.");
                            return E_Status.wrongSetGskVal;
                            }

                        cmdBytes = 8;
                        cmdArray = new byte[cmdBytes];
                        cmdArray[0] = 0xA5;
                        cmdArray[1] = 0x57;
                        cmdArray[2] = 0x2E;
                        cmdArray[3] = 0x02;
                        // The same scaling and four-bit shift as GFID; 1.7 gives 1393, shifted to
                        // 22288, sent as 0x57, 0x10.
                        writeInt = Convert.ToInt16(819.2 * writeVal_);
                        writeInt = writeInt << 4;
                        cmdArray[4] = (byte)((writeInt >> 8) & 0xFF);
                        cmdArray[5] = (byte)(writeInt & 0xFF);

                        retBytes = 7;
                        retArray = new byte[retBytes];

                        break;

                    // Every E_Command member has a case above, so this branch is reached only by a
                    // value outside the enum.
                    default:
                        break;
                    } // end of store commands switch

                // set CRC if not handshake
                if (command_ != E_Command.handshake)
                    {
                    // The CRC covers every byte except the two reserved at the end. For a 6-byte
                    // command it covers bytes 0 to 3 and is written to bytes 4 and 5, high byte
                    // first.
                    crc = calcCRC(ref cmdArray, cmdArray.Length - 2);      // subtract the dummy crc bytes at the end
                    crcUp = crc >> 8 & 0xFF;
                    crcLo = (crc >> 0) & 0xFF;

                    cmdArray[cmdArray.Length - 2] = (byte)crcUp;
                    cmdArray[cmdArray.Length - 1] = (byte)crcLo;
                    }

                // Enforces the minimum gap since the last port call, which is counted from the
                // previous exchange's final read or write.
                waitBetweenCalls();

                // flush the port
                if (g_ComPort.IsOpen)
                    {
                    // Discards stale bytes from an earlier, possibly aborted, exchange, so they
                    // cannot be read as part of this reply. IsOpen is checked before each step
                    // because the port can be closed while an exchange is under way.
                    g_ComPort.DiscardInBuffer();
                    }
                else
                    {
                    return E_Status.serPortNotOpen;
                    }
                if (g_ComPort.IsOpen)
                    {
                    // Also discards anything still waiting to be written, so only this command
                    // goes out.
                    g_ComPort.DiscardOutBuffer();
                    }
                else
                    {
                    return E_Status.serPortNotOpen;
                    }


                // issue the command
                readWrite = e_ReadWrite.write;
                if (g_ComPort.IsOpen)
                    {
                    // A write that cannot finish within WriteTimeout throws TimeoutException while
                    // readWrite is still set to write, and is reported as a write timeout.
                    g_ComPort.Write(cmdArray, 0, cmdBytes);
                    }
                else
                    {
                    return E_Status.serPortNotOpen;
                    }
                
                // record time of this call
                QueryPerformanceCounter(out p_LastCallCounts);

                // wait for all of the retBytes
                waitForReadBuffer(retBytes);
            
                // clear the return buffer
                retArray = new byte[retBytes];

                // read the return characters
                readWrite = e_ReadWrite.read;
                if (g_ComPort.IsOpen)
                    {
                    // Read returns as soon as at least one byte is available, so a short reply
                    // after the buffer wait gives a smaller count instead of blocking. If no byte
                    // arrives within ReadTimeout, it throws TimeoutException.
                    bytesRead = g_ComPort.Read(retArray, 0, retBytes);
                    }
                else
                    {
                    return E_Status.serPortNotOpen;
                    }

                // record time of this call
                QueryPerformanceCounter(out p_LastCallCounts);

                // Any byte-count mismatch fails the exchange before the content is examined. This
                // status is not readTimeout, so the inner retry loop does not repeat it.
                if (bytesRead != retBytes )
                    {
                    pProgress.SetMessageInvoke("incorrect number of bytes was returned during procedure: " + Enum.GetName(typeof(E_Command), command_));
                    pMessages.AddMessageInvoke("The number of returned bytes was incorrect during procedure: " + Enum.GetName(typeof(E_Command), command_) + ".");
                    // A failed handshake clears the stored response, so the form does not keep
                    // showing the previous protocol byte.
                    if (command_ == E_Command.handshake)
                        p_HandshakeResponse = 0;

                    return E_Status.wrongNumReadBytes;
                    }

                // check return values if handshake
                if (command_ == E_Command.handshake)
                    {
                    // The first two reply bytes must match fixed values; otherwise the third byte
                    // is ignored.
                    if (retArray[0] != 0xB6 || retArray[1] != 0xA5)
                        {
                        p_HandshakeResponse = 0;
                        pProgress.SetMessageInvoke("the returned bytes (" + retArray[0] + ", " + retArray[1] + ") in the handshake were incorrect");
                        pMessages.AddMessageInvoke("The returned bytes (" + retArray[0] + ", " + retArray[1] + ") in the handshake were incorrect.");
                        return E_Status.wrongHandRetBegBytes;
                        }

                    // The third byte is stored and shown whatever its value; only the branches
                    // below decide success.
                    p_HandshakeResponse = retArray[2];
                    handshakeUi();
                    // Response byte 0xC0 and the 0xC2 branch both fall through to hanshakeSuccess.
                    // 0xC1 and every other value end in a failure status.
                    if (p_HandshakeResponse == 0xC0)
                        {
                        pProgress.SetMessageInvoke("the returned bytes (" + p_HandshakeResponse + ") in the handshake indicates successful camera response.");
                        pMessages.AddMessageInvoke ("The returned bytes (" + p_HandshakeResponse + ") indicates a successful camera response.");
                        }
                    else if (p_HandshakeResponse == 0xC2)
                        {
                        pProgress.SetMessageInvoke("the returned bytes (" + p_HandshakeResponse + ") in the handshake indicates camera link communication protocol.");
                        pMessages.AddMessageInvoke ("The returned bytes (" + p_HandshakeResponse + ") indicates camera link communication protocol.");
                        }
                    else if (p_HandshakeResponse == 0xC1)
                        {
                        pProgress.SetMessageInvoke("the returned bytes (" + p_HandshakeResponse + ") in the handshake indicates USB communication protocol.");
                        pMessages.AddMessageInvoke ("The returned bytes (" + p_HandshakeResponse + ") indicates USB communication protocol.");
                        return E_Status.wrongHandRetTypeUsbByte;
                        }
                    else 
                        {
                        pProgress.SetMessageInvoke("the returned bytes (" + p_HandshakeResponse + ") in the handshake contained an incorrect communication protocol.");
                        pMessages.AddMessageInvoke ("The returned bytes (" + p_HandshakeResponse + ") contained an incorrect communication protocol.");
                        return E_Status.wrongHandRetTypeOtherByte;
                        }

                    return E_Status.hanshakeSuccess;
                    }
                else
                    {
                    // The second reply byte is cast straight to E_Status. A value from 0 to 6
                    // selects one of the camera codes below; any other value skips them and is
                    // returned unchanged.
                    retEnum = (E_Status)retArray[1];
                  
                    switch (retEnum)
                        {
                        case E_Status.cam_timeout_error:
                            returnedCmd = "The camera serial device timed out during procedure: " + Enum.GetName(typeof(E_Command), command_) + ".";
                            break;
                        case E_Status.cam_bad_header:
                            returnedCmd = "The message sent to the camera contained a bad header during procedure: " + Enum.GetName(typeof(E_Command), command_) + ".";
                            break;
                        case E_Status.cam_checksum_error:
                            returnedCmd = "The cyclic redundancy check calculated by the camera did not match the value sent in the message during procedure: " + Enum.GetName(typeof(E_Command), command_) + ".";
                            break;
                        case E_Status.cam_byte_count_error:
                            returnedCmd = "The message sent to the camera contained an incorrect number of bytes during procedure: " + Enum.GetName(typeof(E_Command), command_) + ".";
                            break;
                        case E_Status.cam_bad_rdwr:
                            returnedCmd = "The camera serial device failed to read or write during procedure: " + Enum.GetName(typeof(E_Command), command_) + ".";
                            break;
                        case E_Status.cam_bad_cmd:
                            returnedCmd = "The message sent to the camera contained an unknown command during procedure: " + Enum.GetName(typeof(E_Command), command_) + ".";
                            break;
                        case E_Status.cam_ok:

                            // check if the returned CRC matches calculated value
                            crc = calcCRC(ref retArray, retArray.Length - 3); // subtract last two crc bytes and and command "OK" byte
                            // The CRC covers every byte except the last three. It must equal the
                            // bytes third- and second-to-last, high byte first; the final byte is
                            // left out of the comparison.
                            crcUp = (crc >> 8) & 0xFF;
                            crcLo = (crc >> 0) & 0xFF;

                            // A CRC mismatch rejects the reply before any shared field or form
                            // value is changed.
                            if (crcUp != retArray[retArray.Length - 3] || crcLo != retArray[retArray.Length - 2])
                                {
                                pMessages.AddMessageInvoke("The returned cyclic redundancy check did not match the calculated value during procedure: " + Enum.GetName(typeof(E_Command), command_) + ".");
                                return E_Status.crcMismatch;
                                }

                            // act on return
                            switch (command_)
                                {
                                // get AFE gain
                                case E_Command.getAFEgain:
                                    // The 16-bit value is taken from the fifth- and fourth-to-last
                                    // bytes, high byte first. In a 9-byte reply these are bytes 4
                                    // and 5.
                                    combByte = (256 * retArray[retArray.Length - 5] + retArray[retArray.Length - 4]);
                                    str = combByte;
                                    // The combined value cannot be negative, so this check rejects
                                    // readings above 32767.
                                    if (str < 0 || str > 0x7FFF)
                                        {
                                        pMessages.AddMessageInvoke("The value: " + writeVal_.ToString() + " is out of range while retrieving the camera AFE gain.");
                                        return E_Status.wrongGetAfeGainVal;
                                        }
                                    p_GetAFEgain = str;
                                    afeGainUi();
                                    break;
                                        
                                // get FPA Temp
                                case E_Command.getFPATemp:
                                    // Uses the same 16-bit value position as the other 9-byte
                                    // reads.
                                    combByte = (256 * retArray[retArray.Length - 5] + retArray[retArray.Length - 4]);

                                    // The reading is offset by 8192, divided by the stored AFE
                                    // gain, shifted by GSK_DEFAULT, scaled and offset. At a
                                    // reading of 8192 the gain term drops out and the result is
                                    // 1.7 x -207.9 + 478.17 = 124.74, provided a non-zero gain has
                                    // been read; while p_GetAFEgain is 0 the result is not a
                                    // finite number.
                                    g_FpaTempC = (((combByte - 8192) / (double)p_GetAFEgain + GSK_DEFAULT ) * -207.9) + 478.17;

                                    // Tells runProcessPump that uCom.ProcessDetectorTemp has a new
                                    // value to process.
                                    uCom.g_NewDetTempRetrieved = true;

                                    if (g_FLoaded)
                                        {
                                        if (uMain.VUi.InvokeRequired)
                                            {
                                            // Reached from the thread-pool task in
                                            // getCamTemp_Task, so the label update is posted to
                                            // the UI thread instead of being run here.
                                            uMain.VUi.BeginInvoke((MethodInvoker)delegate()
                                                {
                                                getFpaTempUi();
                                                }); // end of anonymous function
                                            }
                                        else
                                            {
                                            getFpaTempUi();
                                            }
                                        } // end of if form loaded

                                    break;
                                        
                                // get system temp
                                case E_Command.getSYSTemp:
                                    combByte = (256 * retArray[retArray.Length - 5] + retArray[retArray.Length - 4]);
                                    // Readings up to 2048 are positive at 0.0625 degrees per
                                    // count. Above 2048 the reading wraps to negative: 400 gives
                                    // 25.0, and 4000 gives 250 - 256 = -6.0.
                                    if (combByte <= 2048)
                                        g_SysTempC = 0.0625 * combByte;
                                    else
                                        g_SysTempC = 0.0625 * combByte - 256;

                                    if (g_FLoaded)
                                        {
                                        if (uMain.VUi.InvokeRequired)
                                            {
                                            uMain.VUi.BeginInvoke((MethodInvoker)delegate()
                                                {
                                                getSysTempUi();
                                                }); // end of anonymous function
                                            }
                                        else
                                            {
                                            getSysTempUi();
                                            }
                                        } // end of if form loaded

                                    break;
                                        
                                // get shutter
                                case E_Command.getShutter:
                                    // Takes only the fourth-to-last byte, index 4 of the 8-byte
                                    // reply; it must be 0 or 1.
                                    combByte = (retArray[retArray.Length - 4]);
                                    if (combByte != 0 && combByte != 1)
                                        {
                                        pMessages.AddMessageInvoke("The value: " + writeVal_.ToString() + " is out of range while retrieving the camera shutter position.");
                                        return E_Status.wrongGetShutterVal;
                                        }

                                    // Only 1 marks the shutter closed; 0 marks it open.
                                    if (combByte == 0)
                                        {
                                        p_GetShutter = false;
                                        g_ShutterClosed = false;
                                        }
                                    else
                                        {
                                        p_GetShutter = true;
                                        g_ShutterClosed = true;
                                        }
                                    getShutterUi();
                                    break;

                                // write shutter
                                case E_Command.setShutter:
                                    // The shutter state is updated only after the camera
                                    // acknowledges the write and the CRC matches, never on the
                                    // request alone.
                                    if (writeVal_ == 0)
                                        {
                                        // Records when the shutter opened.
                                        QueryPerformanceCounter(out g_ShutterOpenGrabCounts);
                                        p_SetShutter = false;
                                        g_ShutterClosed = false;
                                        }
                                    else
                                        {
                                        QueryPerformanceCounter(out g_ShutterCloseGrabCounts);
                                        p_SetShutter = true;
                                        g_ShutterClosed = true;
                                        }
                                    setShutterUi();
                                    break;
                                
                                // get Gain
                                case E_Command.getGain:
                                    combByte = (retArray[retArray.Length - 4]);
                                    // The reverse of the one-bit shift used when setting gain; a
                                    // reply byte of 6 gives gain_1_44.
                                    combByte = combByte >> 1;
                                    if (combByte != 0 && combByte != 1 && combByte != 2 && combByte != 3 && combByte != 4 && combByte != 5)
                                        {
                                        pMessages.AddMessageInvoke("The value: " + writeVal_.ToString() + " is out of range while retreiving the camera gain.");
                                        return E_Status.wrongGetGainVal;
                                        }
                                    p_GetGain = (E_Gain)combByte;
                                    gainUi();
                                    break;
                                        
                                // set Gain
                                case E_Command.setGain:
                                    // Set commands have nothing to parse; reaching this point
                                    // after the CRC check is their success.
                                    break;
                                        
                                // get Int Time
                                case E_Command.getIntTime:
                                    // Divides by the same per-core scale used when writing, so
                                    // 1254 on an Atom640 reads back as 62.7.
                                    combByte = (256 * retArray[retArray.Length - 5] + retArray[retArray.Length - 4]);
                                    switch (uCal.g_Core)
                                        {
                                        case uCal.E_Core.Atom640:
                                        case uCal.E_Core.Atom640_75_Sim:
                                            intTime = combByte / 20.0;
                                            break;
                                        case uCal.E_Core.Atom640_75:
                                            intTime = combByte / 10.0;
                                            break;
                                        }
                                    // Rejects any decoded time outside 0 to INT_TIME_MAX before
                                    // storing it.
                                    if (intTime < 0 || intTime > INT_TIME_MAX)
                                        {
                                        pMessages.AddMessageInvoke("The value: " + writeVal_.ToString() + " is out of range while retrieving the camera integration time.");
                                        return E_Status.wrongGetIntTimeVal;
                                        }
                                    p_GetIntTime = intTime;
                                    intTimeUi();
                                    break;
                                        
                                // get GFID
                                case E_Command.getGFID:
                                    combByte = (256 * retArray[retArray.Length - 5] + retArray[retArray.Length - 4]);
                                    combByte = combByte >> 4;
                                    // Undoes the four-bit shift and the 819.2 scale; 0x91F0 gives
                                    // 2335, which reads back as about 2.8503.
                                    dblTemp = (double)combByte / 819.2;
                                    if (dblTemp < 0 || dblTemp > 3.6)
                                        {
                                        pMessages.AddMessageInvoke("The value: " + writeVal_.ToString() + " is out of range while retrieving the camera GFID.");
                                        return E_Status.wrongGetGfidVal;
                                        }
                                    p_GetGFID = dblTemp;
                                    gfidUi();
                                    break;
                                       
                                // set GFID
                                case E_Command.setGFID:
                                    break;
                                        
                                // get GSK
                                case E_Command.getGSK:
                                    combByte = (256 * retArray[retArray.Length - 5] + retArray[retArray.Length - 4]);
                                    combByte = combByte >> 4;
                                    // Same decoding as GFID; 0x5710 gives 1393, which reads back
                                    // as about 1.7004.
                                    dblSktTemp = (double)combByte / 819.2;
                                    if (dblSktTemp < 0 || dblSktTemp > 3.6)
                                        {
                                        pMessages.AddMessageInvoke("The value: " + writeVal_.ToString() + " is out of range while retrieving the camera GSK.");
                                        return E_Status.wrongGetGskVal;
                                        }
                                    p_GetGSK = dblSktTemp;
                                    gskUi();
                                    break;
                                        
                                // set GSK
                                case E_Command.setGSK:
                                    break;
                                    
                                default:
                                    break;
                                }

                            // Reached only when the status byte was 0 and the CRC matched; value
                            // checks that fail return earlier.
                            return E_Status.readWriteSuccess;
                        }

                    // For the camera error codes, the message names the procedure before the code
                    // is returned. These codes are not readTimeout, so the inner retry loop does
                    // not repeat them.
                    pMessages.AddMessageInvoke(returnedCmd);
                    return retEnum;
                    }   // end of if handshake

                } // end of try

            
            catch (InvalidOperationException)
                {
                // The port was closed during the exchange. The timestamp is still recorded, and
                // the method falls through to readWriteFail.
                QueryPerformanceCounter(out p_LastCallCounts);
                pMessages.AddMessageInvoke("An error occurred because the com port was closed while communicating with the camera.");
                }

            catch (TimeoutException)
                {
                QueryPerformanceCounter(out p_LastCallCounts);
                // The phase flag decides whether the message blames the write or the read.
                if (readWrite == e_ReadWrite.write)
                    {
                    pMessages.AddMessageInvoke("An error occurred because the com port characters could not be written before the write time-out period elapsed during procedure: " + Enum.GetName(typeof(E_Command), command_) + ".");
                    }
                else
                    {
                    pMessages.AddMessageInvoke("An error occurred because the com port characters could not be read before the read time-out period elapsed during procedure: " + Enum.GetName(typeof(E_Command), command_) + ".");                    
                    }

                // The only path that returns readTimeout, and therefore the only failure
                // RequestReadWrite's inner loop repeats.
                return E_Status.readTimeout;
                
                }

            catch (Exception ex)
                {
                QueryPerformanceCounter(out p_LastCallCounts);
                pMessages.AddMessageInvoke("A camera com port error occurred during procedure: " + Enum.GetName(typeof(E_Command), command_) + ".");
                // Any other exception is reported and ends as readWriteFail.
                pException.ProcessException(ex,false);
                }

            finally
                {
                // Clears the busy flag only if this call took it.
                if (ownsBusy)
                    g_ReadWriteInProgress = false;
                }

            // Reached only after the InvalidOperationException or general exception handlers,
            // which do not return themselves.
            return E_Status.readWriteFail;

            } // end of ReadWrite function
        #endregion

        #endregion


        #region - wait between calls -
        static void waitBetweenCalls()
            {
            long counter2Freq = 0;
            long counterTemp  = 0;
            double msElapsed  = 0;

            // The frequency is read again on each call; counts divided by frequency give seconds.
            QueryPerformanceFrequency(out counter2Freq);       // counts/second 
            do 
                {
                QueryPerformanceCounter(out counterTemp);      
                // Milliseconds since the last port call. With a frequency of 10,000,000 and
                // 300,000 counts elapsed, this is 30 ms, so the default 50 ms delay keeps the loop
                // spinning.
                msElapsed = 1000.0 * (counterTemp - p_LastCallCounts)/counter2Freq;       // counts*1000/second
                // Pumps UI messages while spinning, so the form keeps repainting. Other message
                // handlers, including timer ticks, can run inside this wait.
                Application.DoEvents();
                } while (msElapsed < g_ReadWriteDelayMs);

            return;
           
            } // end of waitBetweenCalls function
        #endregion

        #region - wait for ReadBuffer Bytes -
        /// <summary>
        /// This function waits for the read buffer (of the com port object)to have enough chars to fulfill the requests of the calling function
        /// </summary>
        /// <param name="numBytes_">number of bytes required in the read buffer by the calling function</param>
        static void waitForReadBuffer(int numBytes_)
            {
            long counter2Freq = 0;
            long counterBeg = 0;
            long counterTemp = 0;
            double msElapsed = 0;

            QueryPerformanceFrequency(out counter2Freq);       // counts/second 
            QueryPerformanceCounter(out counterBeg);

            // Stops as soon as enough bytes are waiting, the fill timeout passes, or the port
            // closes. It never reports which; the following Read and byte-count check deal with a
            // short buffer.
            while (g_ComPort.IsOpen && (g_ComPort.BytesToRead < numBytes_) && (msElapsed < g_ReadBuffFillTimeoutMs) )
                {
                Application.DoEvents();
                QueryPerformanceCounter(out counterTemp);
                // Elapsed milliseconds since the wait began, computed from the counters as in
                // waitBetweenCalls.
                msElapsed = (double)(1000L * (counterTemp - counterBeg)) / counter2Freq;       // counts*1000/second
                }

            return;

            } // end of waitForReadBuffer function
        #endregion

        #region - calcCRC -
        /// <summary>
        /// This function calcultes the cyclic redundancy check given a byte array to aid with verifying information sent and returned.
        /// </summary>
        /// <param name="byteArray_">byte array to calculate the cyclic redundancy check for</param>
        /// <param name="lastIndex_">number of bytes to use in the calculation</param>
        /// <returns>The cyclic redundancy check</returns>
        static int calcCRC(ref byte[] byteArray_, int lastIndex_)
            {
            int crc = 0;
            int data = 0;

            int col = 0;
            int i = 0;
            int returnVal = 0;

            try 
                {
                // Processes byteArray_[0] up to lastIndex_ - 1; despite the name, lastIndex_ is a
                // count. The ref parameter is only read.
                for (col = 0; col < lastIndex_; col++) 
                    {
                    data = byteArray_[col];
                    // CRC-16 with polynomial 0x1021, starting from zero and taking bits most
                    // significant first. For the single byte 0x01 the result is 0x1021.
                    crc ^= data << 8;
                    for (i = 0; i < 8; i++) 
                        {
                    // Only bit 15 is tested. Bits shifted above it never affect later steps, and
                    // the final mask removes them.
                    if ((crc & 0x8000) > 0)
                            {
                        crc = (crc << 1) ^ 0x1021;
                            }
                        else 
                            {
                        crc <<= 1;
                            }
                        }
                    }
                // Keeps the low 16 bits. An exception inside is reported and returns 0.
                returnVal = crc & 0xFFFF;
                }
            catch (Exception ex)
                {
                pException.ProcessException(ex);
                }

            return returnVal;

            } // end of calcCRC function
        #endregion

        #region - UIs -
        static void handshakeUi()
            {
            try
                {
                if (g_FLoaded)
                    {
                    // Shows the raw handshake byte as a decimal number.
                    g_Form.IlblProtocol_Text = p_HandshakeResponse.ToString();
                    }
                }
            catch (Exception ex)
                {
                pException.ProcessException(ex);
                }

            } // end of handshake UI

        static void getFpaTempUi()
            {
                try
                {
                if (g_FLoaded)
                    {
                    // Three decimal places. Called directly on the UI thread, or posted there
                    // through uMain.VUi when reached from the temperature task.
                    g_Form.IlblFPATemp_Text = string.Format("{0:0.000}", g_FpaTempC);
                    }
                }
            catch (Exception ex)
                {
                pException.ProcessException(ex);
                }

            } // end of getFpaTempUi function

        static void getSysTempUi()
            {
                try
                {
                if (g_FLoaded)
                    {
                    // Three decimal places; marshalled to the UI thread by ReadWrite the same way
                    // as the detector temperature.
                    g_Form.IlblSysTemp_Text = string.Format("{0:0.000}", g_SysTempC);
                    }
                }
            catch (Exception ex)
                {
                pException.ProcessException(ex);
                }

            } // end of getSysTempUi function

        static void getShutterUi()
            {
                try
                {
                if (g_FLoaded)
                    {
                    // Writes the checkbox directly, with no marshalling, unlike setShutterUi
                    // below.
                    g_Form.IchkGetShutter_Checked = p_GetShutter;
                    }
                }
            catch (Exception ex)
                {
                pException.ProcessException(ex);
                }

            } // end of getShutterUi function

        static void setShutterUi()
            {
                try
                {
                if (g_FLoaded)
                    {
                    // Shutter writes can come from the temperature task's thread as well as the UI
                    // thread, so the form is updated through BeginInvoke when needed.
                    if (g_Form.InvokeRequired)
                        {
                        g_Form.BeginInvoke((MethodInvoker)delegate()
                            {
                            g_Form.IchkSetShutter_Checked = p_SetShutter;
                            }); // end of anonymous function
                        }
                    else
                        {
                        g_Form.IchkSetShutter_Checked = p_SetShutter;
                        }
                    }
                }
            catch (Exception ex)
                {
                pException.ProcessException(ex);
                }

            } // end of setShutterUi function

        static void gainUi()
            {
                try
                {
                if (g_FLoaded)
                    {
                    // Shows the gain by enum member name, for example gain_2_6.
                    g_Form.IlblGain_Text = Enum.GetName(typeof(E_Gain), p_GetGain);
                    }
                }
            catch (Exception ex)
                {
                pException.ProcessException(ex);
                }

            } // end of gainUi function

        static void gfidUi()
            {
                try
                {
                if (g_FLoaded)
                    {
                    // Four decimal places, enough to show the 1/819.2 step of about 0.0012.
                    g_Form.IlblGFID_Text = string.Format("{0:0.0000}", p_GetGFID);
                    }
                }
            catch (Exception ex)
                {
                pException.ProcessException(ex);
                }

            } // end of gfidUi function

        static void gskUi()
            {
                try
                {
                if (g_FLoaded)
                    {
                    // Same format as GFID, for the skimming bias.
                    g_Form.IlblGSK_Text = string.Format("{0:0.0000}", p_GetGSK);
                    }
                }
            catch (Exception ex)
                {
                pException.ProcessException(ex);
                }

            } // end of gskUi function

        static void afeGainUi()
            {
                try
                {
                if (g_FLoaded)
                    {
                    // Shows the AFE gain as a whole number.
                    g_Form.IlblAFEgain_Text = string.Format("{0:0}", p_GetAFEgain);
                    }
                }
            catch (Exception ex)
                {
                pException.ProcessException(ex);
                }

            } // end of afeGainUi function

        static void intTimeUi()
            {
                try
                {
                if (g_FLoaded)
                    {
                    // Two decimal places; a step of 0.05 at the Atom640 scale shows exactly.
                    g_Form.IlblIntTime_Text = string.Format("{0:0.00}", p_GetIntTime);
                    }
                }
            catch (Exception ex)
                {
                pException.ProcessException(ex);
                }

            } // end of intTimeUi function

        #endregion

        #region - SetIni_vAtomSetup function -
        public static void SetIni_vAtomSetup()
            {
            // Re-applies every loaded value through its setter, which pushes the timer side
            // effects (process pump, power-cycle start, detector temperature, touchup repeat) and
            // refreshes the form. The filter setters rebuild only when the size changes, so
            // passing the current value leaves the kernels alone. Window position is not included.
            SetIni_AfterOpenPortDelay(             g_AfterOpenPortDelaySec);  
            SetIni_ReadWriteDelay(                 g_ReadWriteDelayMs); 
            SetIni_ReadBufferTimeout(              g_ReadBufferTimeoutMs); 
            SetIni_WriteBufferTimeout(             g_WriteBufferTimeoutMs); 
            SetIni_ReadBuffFillTimeout(            g_ReadBuffFillTimeoutMs); 
            SetIni_ProcessTimerInterval(           g_ProcessTimerIntervalSec); 
            SetIni_StopCaptureTimeout(             g_StopCaptureTimeoutSec); 
            SetIni_StopComTimeout(                 g_StopComTimeoutSec); 

            SetIni_ReadWriteFailAttempts(          g_ReadWriteFailAttempts);                     
            SetIni_ReadWriteFailRepeatDelay(       g_ReadWriteFailRepeatDelaySec); 
            SetIni_ReadTimeoutAttempts(            g_ReadTimeoutAttempts); 
            SetIni_ReadTimeoutRepeatDelay(         g_ReadTimeoutRepeatDelaySec); 
            SetIni_PowerOnDelay(                   g_PowerOnDelaySec); 
            SetIni_CyclePowerAttempts(             g_CyclePowerAttempts); 
            SetIni_CycleStartDelay(                g_CycleStartDelaySec); 
            SetIni_CyclePowerOffOnDelay(           g_CyclePowerOffOnDelaySec); 
            SetIni_CyclePowerNextDelay(            g_CyclePowerNextDelaySec); 
            SetIni_DetTempInterval(                g_DetTempIntervalSec); 
            SetIni_DetTempTouchupDelay(            g_DetTempTouchupDelaySec); 
            SetIni_DetTempAveraging(               g_DetTempAveraging); 
            SetIni_DetTempMaxChange(               g_DetTempMaxChange); 
            SetIni_DetTempMaxReadings(             g_DetTempMaxReadings); 

            SetIni_ShutterExists(                  g_ShutterExists); 
            SetIni_ShutterTouchup(                 g_ShutterTouchup); 
            SetIni_ShutterClosingDuration(         g_ShutterClosingDurationMs); 
            SetIni_ShutterOpeningDuration(         g_ShutterOpeningDurationMs); 
            SetIni_TouchupPreImagesToSkip(         g_TouchupPreImagesToSkip); 
            SetIni_TouchupTempChange(              g_TouchupTempChangeK); 
            SetIni_TouchupMinInterval(             g_TouchupMinIntervalSec); 
            SetIni_TouchupMaxInterval(             g_TouchupMaxIntervalMinutes); 
            SetIni_TouchupCalChangeRepeat(         g_TouchupCalChangeRepeatSec); 
            SetIni_TouchupImages(                  g_TouchupImages); 
            SetIni_TouchupsToAverage(              g_TouchupsToAverage); 
            SetIni_TouchupRankFilterSize(          g_TouchupRankFilterSize); 
            SetIni_TouchupConvFilterSize(          g_TouchupConvFilterSize); 
            SetIni_TouchupCorrectionLimiting(      g_TouchupCorrectionLimiting); 
            SetIni_TouchupMaxCorrection(           g_TouchupMaxCorrectionK); 

            } // end of SetIni_vAtomSetup function

        #region - serial port timing settings -

        //-------------------------------
        public static void SetIni_AfterOpenPortDelay(double newDelaySec_)
            {
            try
                {
                // Stored in seconds; the form shows one decimal with a step of 0.1, over 0 to 5.
                // The value itself is not checked against those limits here.
                g_AfterOpenPortDelaySec = newDelaySec_;
                // Form controls are touched only when the form is loaded; the stored value changes
                // either way.
                if (g_FLoaded)
                    {
                    // The maximum is opened up before the minimum is set, so the new minimum never
                    // lands above an old maximum; the real maximum follows.
                    g_Form.InudAfterOpenPortDelay_Maximum = decimal.MaxValue;
                    g_Form.InudAfterOpenPortDelay_Minimum = (decimal)AFTER_OPEN_PORT_DELAY_MIN;
                    g_Form.InudAfterOpenPortDelay_Maximum = (decimal)AFTER_OPEN_PORT_DELAY_MAX;
                    g_Form.InudAfterOpenPortDelay_DecimalPlaces = 1;
                    g_Form.InudAfterOpenPortDelay_Increment = 0.1m;
                    g_Form.InudAfterOpenPortDelay_Value = (decimal)(g_AfterOpenPortDelaySec);
                    }
                }
            catch (Exception ex)
                {
                pException.ProcessException(ex);
                }

            } // end of SetIni_AfterOpenPortDelay function

        //------------------------------
        public static void SetIni_ReadWriteDelay(int newDelayMs_)
            {
            try
                {
                // Read by waitBetweenCalls before every port call, so a change takes effect from
                // the next exchange.
                g_ReadWriteDelayMs = newDelayMs_;
                if (g_FLoaded)
                    {
                    g_Form.InudReadWriteDelay_Maximum = decimal.MaxValue;
                    g_Form.InudReadWriteDelay_Minimum = READ_WRITE_DELAY_MIN;
                    g_Form.InudReadWriteDelay_Maximum = READ_WRITE_DELAY_MAX;
                    g_Form.InudReadWriteDelay_DecimalPlaces = 0;
                    g_Form.InudReadWriteDelay_Increment = 1;
                    g_Form.InudReadWriteDelay_Value = (decimal)g_ReadWriteDelayMs;
                    }
                }
            catch (Exception ex)
                {
                pException.ProcessException(ex);
                }

            } // end of SetIni_ReadWriteDelay function

        //------------------------------
        public static void SetIni_ReadBufferTimeout(int newTimeoutMs_)
            {
            try
                {
                // Copied into g_ComPort.ReadTimeout only by OpenPort, so a change applies after
                // the port is reopened.
                g_ReadBufferTimeoutMs = newTimeoutMs_;
                if (g_FLoaded)
                    {
                    g_Form.InudReadBufferTimeout_Maximum = decimal.MaxValue;
                    g_Form.InudReadBufferTimeout_Minimum = READ_BUFFER_TIMEOUT_MIN;
                    g_Form.InudReadBufferTimeout_Maximum = READ_BUFFER_TIMEOUT_MAX;
                    g_Form.InudReadBufferTimeout_DecimalPlaces = 0;
                    g_Form.InudReadBufferTimeout_Increment = 1;
                    g_Form.InudReadBufferTimeout_Value = (decimal)g_ReadBufferTimeoutMs;
                    }
                }
            catch (Exception ex)
                {
                pException.ProcessException(ex);
                }

            } // end of SetIni_ReadBufferTimeout function

        //------------------------------
        public static void SetIni_WriteBufferTimeout(int newTimeoutMs_)
            {
            try
                {
                // Like the read timeout, this reaches the port only through OpenPort.
                g_WriteBufferTimeoutMs = newTimeoutMs_;
                if (g_FLoaded)
                    {
                    g_Form.InudWriteBufferTimeout_Maximum = decimal.MaxValue;
                    g_Form.InudWriteBufferTimeout_Minimum = WRITE_BUFFER_TIMEOUT_MIN;
                    g_Form.InudWriteBufferTimeout_Maximum = WRITE_BUFFER_TIMEOUT_MAX;
                    g_Form.InudWriteBufferTimeout_DecimalPlaces = 0;
                    g_Form.InudWriteBufferTimeout_Increment = 1;
                    g_Form.InudWriteBufferTimeout_Value = (decimal)g_WriteBufferTimeoutMs;
                    }
                }
            catch (Exception ex)
                {
                pException.ProcessException(ex);
                }

            } // end of SetIni_WriteBufferTimeout function

        //------------------------------
        public static void SetIni_ReadBuffFillTimeout(int newTimeoutMs_)
            {
            try
                {
                // Read by waitForReadBuffer on each exchange, so it takes effect immediately.
                g_ReadBuffFillTimeoutMs = newTimeoutMs_;
                if (g_FLoaded)
                    {
                    g_Form.InudReadBuffFillTimeout_Maximum = decimal.MaxValue;
                    g_Form.InudReadBuffFillTimeout_Minimum = READ_BUFF_FILL_TIMEOUT_MIN;
                    g_Form.InudReadBuffFillTimeout_Maximum = READ_BUFF_FILL_TIMEOUT_MAX;
                    g_Form.InudReadBuffFillTimeout_DecimalPlaces = 0;
                    g_Form.InudReadBuffFillTimeout_Increment = 1;
                    g_Form.InudReadBuffFillTimeout_Value = (decimal)g_ReadBuffFillTimeoutMs;
                    }
                }
            catch (Exception ex)
                {
                pException.ProcessException(ex);
                }

            } // end of SetIni_ReadBuffFillTimeout function

        //-------------------------------
        public static void SetIni_ProcessTimerInterval(double newIntervalSec_)
            {
            try
                {
                // Also retimes the process pump, truncating to whole milliseconds; 0.5 s becomes
                // 500 ms.
                g_ProcessTimerIntervalSec = newIntervalSec_;
                setProcessTimerInterval((int)(1000 * g_ProcessTimerIntervalSec));
                if (g_FLoaded)
                    {
                    g_Form.InudProcessTimerInterval_Maximum = decimal.MaxValue;
                    g_Form.InudProcessTimerInterval_Minimum = (decimal)PROCESS_TIMER_INTERVAL_MIN;
                    g_Form.InudProcessTimerInterval_Maximum = (decimal)PROCESS_TIMER_INTERVAL_MAX;
                    g_Form.InudProcessTimerInterval_DecimalPlaces = 1;
                    g_Form.InudProcessTimerInterval_Increment = 0.1m;
                    g_Form.InudProcessTimerInterval_Value = (decimal)g_ProcessTimerIntervalSec;
                    }
                }
            catch (Exception ex)
                {
                pException.ProcessException(ex);
                }

            } // end of SetIni_ProcessTimerInterval function


        //------------------------------
        public static void SetIni_StopCaptureTimeout(double newTimeoutSec_)
            {
            try
                {
                // Stored and shown in seconds, 0.1 to 5 with one decimal.
                g_StopCaptureTimeoutSec = newTimeoutSec_;
                if (g_FLoaded)
                    {
                    g_Form.InudStopCaptureTimeout_Maximum = decimal.MaxValue;
                    g_Form.InudStopCaptureTimeout_Minimum = (decimal)STOP_CAPTURE_TIMEOUT_MIN;
                    g_Form.InudStopCaptureTimeout_Maximum = (decimal)STOP_CAPTURE_TIMEOUT_MAX;
                    g_Form.InudStopCaptureTimeout_DecimalPlaces = 1;
                    g_Form.InudStopCaptureTimeout_Increment = 0.1m;
                    g_Form.InudStopCaptureTimeout_Value = (decimal)g_StopCaptureTimeoutSec;
                    }
                }
            catch (Exception ex)
                {
                pException.ProcessException(ex);
                }

            } // end of SetIni_StopCaptureTimeout function

        //------------------------------
        public static void SetIni_StopComTimeout(double newTimeoutSec_)
            {
            try
                {
                // Stored and shown in seconds, over the same 0.1 to 5 range as the capture
                // timeout.
                g_StopComTimeoutSec = newTimeoutSec_;
                if (g_FLoaded)
                    {
                    g_Form.InudStopComTimeout_Maximum = decimal.MaxValue;
                    g_Form.InudStopComTimeout_Minimum = (decimal)STOP_COM_TIMEOUT_MIN;
                    g_Form.InudStopComTimeout_Maximum = (decimal)STOP_COM_TIMEOUT_MAX;
                    g_Form.InudStopComTimeout_DecimalPlaces = 1;
                    g_Form.InudStopComTimeout_Increment = 0.1m;
                    g_Form.InudStopComTimeout_Value = (decimal)g_StopComTimeoutSec;
                    }
                }
            catch (Exception ex)
                {
                pException.ProcessException(ex);
                }

            } // end of SetIni_StopComTimeout function
        #endregion

        #region - camera communication retry settings -
        //------------------------------
        public static void SetIni_ReadWriteFailAttempts(int newAttempts_)
            {
            try
                {
                // The outer retry limit read on every RequestReadWrite call; with 2, an exchange
                // gets at most two full attempts.
                g_ReadWriteFailAttempts = newAttempts_;
                if (g_FLoaded)
                    {
                    g_Form.InudReadWriteFailAttempts_Maximum = decimal.MaxValue;
                    g_Form.InudReadWriteFailAttempts_Minimum = READ_WRITE_FAIL_ATTEMPTS_MIN;
                    g_Form.InudReadWriteFailAttempts_Maximum = READ_WRITE_FAIL_ATTEMPTS_MAX;
                    g_Form.InudReadWriteFailAttempts_DecimalPlaces = 0;
                    g_Form.InudReadWriteFailAttempts_Increment = 1;
                    g_Form.InudReadWriteFailAttempts_Value = (decimal)g_ReadWriteFailAttempts;
                    }
                }
            catch (Exception ex)
                {
                pException.ProcessException(ex);
                }

            } // end of SetIni_ReadWriteFailAttempt function

        //------------------------------
        public static void SetIni_ReadWriteFailRepeatDelay(double newDelaySec_)
            {
            try
                {
                // Shown with no decimals and a step of 1 over 0 to 4, even though the field is a
                // double in seconds. RequestReadWrite converts it to milliseconds.
                g_ReadWriteFailRepeatDelaySec = newDelaySec_;
                if (g_FLoaded)
                    {
                    g_Form.InudReadWriteFailRepeatDelay_Maximum = decimal.MaxValue;
                    g_Form.InudReadWriteFailRepeatDelay_Minimum = (decimal)READ_WRITE_FAIL_REPEAT_DELAY_MIN;
                    g_Form.InudReadWriteFailRepeatDelay_Maximum = (decimal)READ_WRITE_FAIL_REPEAT_DELAY_MAX;
                    g_Form.InudReadWriteFailRepeatDelay_DecimalPlaces = 0;
                    g_Form.InudReadWriteFailRepeatDelay_Increment = 1;
                    g_Form.InudReadWriteFailRepeatDelay_Value = (decimal)g_ReadWriteFailRepeatDelaySec;
                    }
                }
            catch (Exception ex)
                {
                pException.ProcessException(ex);
                }

            } // end of SetIni_ReadWriteFailRepeatDelay function

        //------------------------------
        public static void SetIni_ReadTimeoutAttempts(int newAttempts_)
            {
            try
                {
                // The inner retry limit for read timeouts, 1 to 10.
                g_ReadTimeoutAttempts = newAttempts_;
                if (g_FLoaded)
                    {
                    g_Form.InudReadTimeoutAttempts_Maximum = decimal.MaxValue;
                    g_Form.InudReadTimeoutAttempts_Minimum = READ_TIMEOUT_ATTEMPTS_MIN;
                    g_Form.InudReadTimeoutAttempts_Maximum = READ_TIMEOUT_ATTEMPTS_MAX;
                    g_Form.InudReadTimeoutAttempts_DecimalPlaces = 0;
                    g_Form.InudReadTimeoutAttempts_Increment = 1;
                    g_Form.InudReadTimeoutAttempts_Value = (decimal)g_ReadTimeoutAttempts;
                    }
                }
            catch (Exception ex)
                {
                pException.ProcessException(ex);
                }

            } // end of SetIni_ReadTimeoutAttempt function

        //------------------------------
        public static void SetIni_ReadTimeoutRepeatDelay(double newDelaySec_)
            {
            try
                {
                // The wait between timed-out attempts, shown to one decimal over 0 to 5 s.
                g_ReadTimeoutRepeatDelaySec = newDelaySec_;
                if (g_FLoaded)
                    {
                    g_Form.InudReadTimeoutRepeatDelay_Maximum = decimal.MaxValue;
                    g_Form.InudReadTimeoutRepeatDelay_Minimum = (decimal)READ_TIMEOUT_REPEAT_DELAY_MIN;
                    g_Form.InudReadTimeoutRepeatDelay_Maximum = (decimal)READ_TIMEOUT_REPEAT_DELAY_MAX;
                    g_Form.InudReadTimeoutRepeatDelay_DecimalPlaces = 1;
                    g_Form.InudReadTimeoutRepeatDelay_Increment = 0.1m;
                    g_Form.InudReadTimeoutRepeatDelay_Value = (decimal)g_ReadTimeoutRepeatDelaySec;
                    }
                }
            catch (Exception ex)
                {
                pException.ProcessException(ex);
                }

            } // end of SetIni_ReadTimeoutRepeatDelay function

        //------------------------------
        public static void SetIni_PowerOnDelay(double newDelaySec_)
            {
            try
                {
                // Stored and shown in seconds, 0 to 5 with one decimal.
                g_PowerOnDelaySec = newDelaySec_;
                if (g_FLoaded)
                    {
                    g_Form.InudPowerOnDelay_Maximum = decimal.MaxValue;
                    g_Form.InudPowerOnDelay_Minimum = (decimal)POWER_ON_DELAY_MIN;
                    g_Form.InudPowerOnDelay_Maximum = (decimal)POWER_ON_DELAY_MAX;
                    g_Form.InudPowerOnDelay_DecimalPlaces = 1;
                    g_Form.InudPowerOnDelay_Increment = 0.1m;
                    g_Form.InudPowerOnDelay_Value = (decimal)g_PowerOnDelaySec;
                    }
                }
            catch (Exception ex)
                {
                pException.ProcessException(ex);
                }

            } // end of SetIni_PowerOnDelay function

        //------------------------------
        public static void SetIni_CyclePowerAttempts(int newAttempts_)
            {
            try
                {
                // Power-cycle attempt count, 1 to 5, shown as a whole number.
                g_CyclePowerAttempts = newAttempts_;
                if (g_FLoaded)
                    {
                    g_Form.InudCycleAttempts_Maximum = decimal.MaxValue;
                    g_Form.InudCycleAttempts_Minimum = CYCLE_POWER_ATTEMPTS_MIN;
                    g_Form.InudCycleAttempts_Maximum = CYCLE_POWER_ATTEMPTS_MAX;
                    g_Form.InudCycleAttempts_DecimalPlaces = 0;
                    g_Form.InudCycleAttempts_Increment = 1;
                    g_Form.InudCycleAttempts_Value = (decimal)g_CyclePowerAttempts;
                    }
                }
            catch (Exception ex)
                {
                pException.ProcessException(ex);
                }

            } // end of SetIni_CyclePowerAttempts function

        //------------------------------
        public static void SetIni_CycleStartDelay(double newDelaySec_)
            {
            try
                {
                g_CycleStartDelaySec = newDelaySec_;
                // Pushes the delay to uCom's power-cycle start timer as whole milliseconds; 1 s
                // becomes 1000.
                uCom.SetCyclePowerStartInterval((int)(1000 * g_CycleStartDelaySec));
                if (g_FLoaded)
                    {
                    g_Form.InudCycleStartDelay_Maximum = decimal.MaxValue;
                    g_Form.InudCycleStartDelay_Minimum = (decimal)CYCLE_START_DELAY_MIN;
                    g_Form.InudCycleStartDelay_Maximum = (decimal)CYCLE_START_DELAY_MAX;
                    g_Form.InudCycleStartDelay_DecimalPlaces = 1;
                    g_Form.InudCycleStartDelay_Increment = 0.1m;
                    g_Form.InudCycleStartDelay_Value = (decimal)g_CycleStartDelaySec;
                    }
                }
            catch (Exception ex)
                {
                pException.ProcessException(ex);
                }

            } // end of SetIni_CycleStartDelay function

        //------------------------------
        public static void SetIni_CyclePowerOffOnDelay(int newDelaySec_)
            {
            try
                {
                // Whole seconds, 0 to 10, matching the int field.
                g_CyclePowerOffOnDelaySec = newDelaySec_;
                if (g_FLoaded)
                    {
                    g_Form.InudCycleOffOnDelay_Maximum = decimal.MaxValue;
                    g_Form.InudCycleOffOnDelay_Minimum = CYCLE_POWER_OFF_ON_DELAY_MIN;
                    g_Form.InudCycleOffOnDelay_Maximum = CYCLE_POWER_OFF_ON_DELAY_MAX;
                    g_Form.InudCycleOffOnDelay_DecimalPlaces = 0;
                    g_Form.InudCycleOffOnDelay_Increment = 1;
                    g_Form.InudCycleOffOnDelay_Value = (decimal)g_CyclePowerOffOnDelaySec;
                    }
                }
            catch (Exception ex)
                {
                pException.ProcessException(ex);
                }

            } // end of SetIni_CyclePowerOffOnDelay function

        //------------------------------
        public static void SetIni_CyclePowerNextDelay(double newDelaySec_)
            {
            try
                {
                // Shown to one decimal over 0 to 5 s.
                g_CyclePowerNextDelaySec = newDelaySec_;
                if (g_FLoaded)
                    {
                    g_Form.InudCycleNextDelay_Maximum = decimal.MaxValue;
                    g_Form.InudCycleNextDelay_Minimum = (decimal)CYCLE_POWER_NEXT_DELAY_MIN;
                    g_Form.InudCycleNextDelay_Maximum = (decimal)CYCLE_POWER_NEXT_DELAY_MAX;
                    g_Form.InudCycleNextDelay_DecimalPlaces = 1;
                    g_Form.InudCycleNextDelay_Increment = 0.1m;
                    g_Form.InudCycleNextDelay_Value = (decimal)g_CyclePowerNextDelaySec;
                    }
                }
            catch (Exception ex)
                {
                pException.ProcessException(ex);
                }

            } // end of SetIni_CyclePowerNextDelay function
        #endregion

        #region - camera temperature settings -
        //------------------------------
        public static void SetIni_DetTempInterval(double newIntervalSec_)
            {
            try
                {
                g_DetTempIntervalSec = newIntervalSec_;
                // Retimes uCom's detector temperature timer in milliseconds; the default of 2 s
                // becomes 2000.
                uCom.SetDetTempTimerInterval((int)(1000 * g_DetTempIntervalSec));
                if (g_FLoaded)
                    {
                    g_Form.InudDetTempInterval_Maximum = decimal.MaxValue;
                    g_Form.InudDetTempInterval_Minimum = (decimal)DET_TEMP_INTERVAL_MIN;
                    g_Form.InudDetTempInterval_Maximum = (decimal)DET_TEMP_INTERVAL_MAX;
                    g_Form.InudDetTempInterval_DecimalPlaces = 1;
                    g_Form.InudDetTempInterval_Increment = 0.1m;
                    g_Form.InudDetTempInterval_Value = (decimal)g_DetTempIntervalSec;
                    }
                }
            catch (Exception ex)
                {
                pException.ProcessException(ex);
                }

            } // end of SetIni_DetTempInterval function

        //------------------------------
        public static void SetIni_DetTempTouchupDelay(double newDelaySec_)
            {
            try
                {
                // Seconds, 0 to 10, shown to one decimal.
                g_DetTempTouchupDelaySec = newDelaySec_;
                if (g_FLoaded)
                    {
                    g_Form.InudDetTempTouchupDelay_Maximum = decimal.MaxValue;
                    g_Form.InudDetTempTouchupDelay_Minimum = (decimal)DET_TEMP_TOUCHUP_DELAY_MIN;
                    g_Form.InudDetTempTouchupDelay_Maximum = (decimal)DET_TEMP_TOUCHUP_DELAY_MAX;
                    g_Form.InudDetTempTouchupDelay_DecimalPlaces = 1;
                    g_Form.InudDetTempTouchupDelay_Increment = 0.1m;
                    g_Form.InudDetTempTouchupDelay_Value = (decimal)g_DetTempTouchupDelaySec;
                    }
                }
            catch (Exception ex)
                {
                pException.ProcessException(ex);
                }

            } // end of SetIni_DetTempTouchupDelay function

        //------------------------------
        public static void SetIni_DetTempAveraging(bool newEnable_)
            {
            try
                {
                // A checkbox only, so there are no limits to set.
                g_DetTempAveraging = newEnable_;
                if (g_FLoaded)
                    {
                    g_Form.IchkDetTempAveraging_Checked = g_DetTempAveraging;
                    }
                }
            catch (Exception ex)
                {
                pException.ProcessException(ex);
                }

            } // end of SetIni_DetTempAveraging function

        //------------------------------
        public static void SetIni_DetTempMaxChange(double newMax_)
            {
            try
                {
                // Kelvin, shown with two decimals and a step of 0.01 over 0.01 to 1.
                g_DetTempMaxChange = newMax_;
                if (g_FLoaded)
                    {
                    g_Form.InudDetTempMaxChange_Maximum = decimal.MaxValue;
                    g_Form.InudDetTempMaxChange_Minimum = (decimal)DET_TEMP_MAX_CHANGE_MIN;
                    g_Form.InudDetTempMaxChange_Maximum = (decimal)DET_TEMP_MAX_CHANGE_MAX;
                    g_Form.InudDetTempMaxChange_DecimalPlaces = 2;
                    g_Form.InudDetTempMaxChange_Increment = 0.01m;
                    g_Form.InudDetTempMaxChange_Value = (decimal)g_DetTempMaxChange;
                    }
                }
            catch (Exception ex)
                {
                pException.ProcessException(ex);
                }

            } // end of SetIni_DetTempMaxChange function

        //------------------------------
        public static void SetIni_DetTempMaxReadings(int newReadings_)
            {
            try
                {
                // A count of readings, 1 to 50.
                g_DetTempMaxReadings = newReadings_;
                if (g_FLoaded)
                    {
                    g_Form.InudDetTempMaxReadings_Maximum = decimal.MaxValue;
                    g_Form.InudDetTempMaxReadings_Minimum = DET_TEMP_MAX_READINGS_MIN;
                    g_Form.InudDetTempMaxReadings_Maximum = DET_TEMP_MAX_READINGS_MAX;
                    g_Form.InudDetTempMaxReadings_DecimalPlaces = 0;
                    g_Form.InudDetTempMaxReadings_Increment = 1;
                    g_Form.InudDetTempMaxReadings_Value = (decimal)g_DetTempMaxReadings;
                    }
                }
            catch (Exception ex)
                {
                pException.ProcessException(ex);
                }

            } // end of SetIni_DetTempMaxReadings function

        #endregion
        #region - shutter general settings -
        public static void SetIni_ShutterExists(bool newExists_)
            {
            try
                {
                // A checkbox only; there are no numeric limits for this setting.
                g_ShutterExists = newExists_;
                if (g_FLoaded)
                    {
                    g_Form.IchkShutterExists_Checked = g_ShutterExists;
                    }
                }
            catch (Exception ex)
                {
                pException.ProcessException(ex);
                }

            } // end of SetIni_ShutterExists function
        #endregion

        #region - durations -
        //------------------------------
        public static void SetIni_ShutterClosingDuration(int newTime_)
            {
            try
                {
                // Milliseconds, 1 to 1000, whole numbers.
                g_ShutterClosingDurationMs = newTime_;
                if (g_FLoaded)
                    {
                    g_Form.InudShutterClosingDuration_Maximum = decimal.MaxValue;
                    g_Form.InudShutterClosingDuration_Minimum = SHUTTER_CLOSING_DURATION_MIN;
                    g_Form.InudShutterClosingDuration_Maximum = SHUTTER_CLOSING_DURATION_MAX;
                    g_Form.InudShutterClosingDuration_DecimalPlaces = 0;
                    g_Form.InudShutterClosingDuration_Increment = 1;
                    g_Form.InudShutterClosingDuration_Value = (decimal)(g_ShutterClosingDurationMs);
                    }
                }
            catch (Exception ex)
                {
                pException.ProcessException(ex);
                }

            } // end of SetIni_ShutterClosingDuration function

        //------------------------------
        public static void SetIni_ShutterOpeningDuration(int newTime_)
            {
            try
                {
                // Milliseconds, over the same 1 to 1000 range as the closing duration.
                g_ShutterOpeningDurationMs = newTime_;
                if (g_FLoaded)
                    {
                    g_Form.InudShutterOpeningDuration_Maximum = decimal.MaxValue;
                    g_Form.InudShutterOpeningDuration_Minimum = SHUTTER_OPENING_DURATION_MIN;
                    g_Form.InudShutterOpeningDuration_Maximum = SHUTTER_OPENING_DURATION_MAX;
                    g_Form.InudShutterOpeningDuration_DecimalPlaces = 0;
                    g_Form.InudShutterOpeningDuration_Increment = 1;
                    g_Form.InudShutterOpeningDuration_Value = (decimal)g_ShutterOpeningDurationMs;
                    }
                }
            catch (Exception ex)
                {
                pException.ProcessException(ex);
                }

            } // end of SetIni_ShutterOpeningDuration function
        #endregion



        #region - touchup general settings -
        public static void SetIni_ShutterTouchup(bool newTouchup_)
            {
            try
                {
                // A checkbox only, with no limits to set.
                g_ShutterTouchup = newTouchup_;
                if (g_FLoaded)
                    {
                    g_Form.IchkShutterTouchup_Checked = g_ShutterTouchup;
                    }
                }
            catch (Exception ex)
                {
                pException.ProcessException(ex);
                }

            } // end of SetIni_ShutterTouchup function
        #endregion

        //------------------------------
        public static void SetIni_TouchupPreImagesToSkip(int newNumImages_)
            {
            try
                {
                // Read by AddTouchupImage on every frame, so a change during a touchup affects the
                // run in progress. 0 means the first frame is summed.
                g_TouchupPreImagesToSkip = newNumImages_;
                if (g_FLoaded)
                    {
                    g_Form.InudTouchupPreImagesToSkip_Maximum = decimal.MaxValue;
                    g_Form.InudTouchupPreImagesToSkip_Minimum = TOUCHUP_PRE_IMAGES_TO_SKIP_MIN;
                    g_Form.InudTouchupPreImagesToSkip_Maximum = TOUCHUP_PRE_IMAGES_TO_SKIP_MAX;
                    g_Form.InudTouchupPreImagesToSkip_DecimalPlaces = 0;
                    g_Form.InudTouchupPreImagesToSkip_Increment = 1;
                    g_Form.InudTouchupPreImagesToSkip_Value = (decimal)(g_TouchupPreImagesToSkip);
                    }
                }
            catch (Exception ex)
                {
                pException.ProcessException(ex);
                }

            } // end of SetIni_TouchupPreImagesToSkip function

        //------------------------------
        public static void SetIni_TouchupTempChange(double newChangeK_)
            {
            try
                {
                // Kelvin, 0.1 to 2, one decimal.
                g_TouchupTempChangeK = newChangeK_;
                if (g_FLoaded)
                    {
                    g_Form.InudTouchupTempChange_Maximum = decimal.MaxValue;
                    g_Form.InudTouchupTempChange_Minimum = (decimal)TOUCHUP_TEMP_CHANGE_MIN;
                    g_Form.InudTouchupTempChange_Maximum = (decimal)TOUCHUP_TEMP_CHANGE_MAX;
                    g_Form.InudTouchupTempChange_DecimalPlaces = 1;
                    g_Form.InudTouchupTempChange_Increment = 0.1m;
                    g_Form.InudTouchupTempChange_Value = (decimal)(g_TouchupTempChangeK);
                    }
                }
            catch (Exception ex)
                {
                pException.ProcessException(ex);
                }

            } // end of SetIni_TouchupTempChange function

        //------------------------------
        public static void SetIni_TouchupMinInterval(int newInterval_)
            {
            try
                {
                // Whole numbers from 1 to 60.
                g_TouchupMinIntervalSec = newInterval_;
                if (g_FLoaded)
                    {
                    g_Form.InudTouchupMinInterval_Maximum = decimal.MaxValue;
                    g_Form.InudTouchupMinInterval_Minimum = TOUCHUP_MIN_INTERVAL_MIN;
                    g_Form.InudTouchupMinInterval_Maximum = TOUCHUP_MIN_INTERVAL_MAX;
                    g_Form.InudTouchupMinInterval_DecimalPlaces = 0;
                    g_Form.InudTouchupMinInterval_Increment = 1;
                    g_Form.InudTouchupMinInterval_Value = (decimal)(g_TouchupMinIntervalSec);
                    }
                }
            catch (Exception ex)
                {
                pException.ProcessException(ex);
                }

            } // end of SetIni_TouchupMinInterval function

        //------------------------------
        public static void SetIni_TouchupMaxInterval(int newInterval_)
            {
            try
                {
                // Same 1 to 60 range as the minimum interval; the form does not enforce any order
                // between the two.
                g_TouchupMaxIntervalMinutes = newInterval_;
                if (g_FLoaded)
                    {
                    g_Form.InudTouchupMaxInterval_Maximum = decimal.MaxValue;
                    g_Form.InudTouchupMaxInterval_Minimum = TOUCHUP_MAX_INTERVAL_MIN;
                    g_Form.InudTouchupMaxInterval_Maximum = TOUCHUP_MAX_INTERVAL_MAX;
                    g_Form.InudTouchupMaxInterval_DecimalPlaces = 0;
                    g_Form.InudTouchupMaxInterval_Increment = 1;
                    g_Form.InudTouchupMaxInterval_Value = (decimal)(g_TouchupMaxIntervalMinutes);
                    }
                }
            catch (Exception ex)
                {
                pException.ProcessException(ex);
                }

            } // end of SetIni_TouchupMaxInterval function



        //------------------------------
        public static void SetIni_TouchupCalChangeRepeat(int newSec_)
            {
            try
                {
                g_TouchupCalChangeRepeatSec = newSec_;
                // Pushes the repeat timer in milliseconds by integer multiplication; the maximum
                // of 20 becomes 20000.
                uCal.SetTouchupRepeatTimerInterval(1000 * g_TouchupCalChangeRepeatSec);
                if (g_FLoaded)
                    {
                    g_Form.InudTouchupCalChangeRepeat_Maximum = decimal.MaxValue;
                    g_Form.InudTouchupCalChangeRepeat_Minimum = TOUCHUP_CAL_CHANGE_REPEAT_MIN;
                    g_Form.InudTouchupCalChangeRepeat_Maximum = TOUCHUP_CAL_CHANGE_REPEAT_MAX;
                    g_Form.InudTouchupCalChangeRepeat_DecimalPlaces = 0;
                    g_Form.InudTouchupCalChangeRepeat_Increment = 1;
                    g_Form.InudTouchupCalChangeRepeat_Value = (decimal)(g_TouchupCalChangeRepeatSec);
                    }
                }
            catch (Exception ex)
                {
                pException.ProcessException(ex);
                }

            } // end of SetIni_TouchupCalChangeRepeat function

        //------------------------------
        public static void SetIni_TouchupImages(int newNumImages_)
            {
            try
                {
                // Compared with >= in AddTouchupImage, so lowering it during a run ends collection
                // at the next summed frame.
                g_TouchupImages = newNumImages_;
                if (g_FLoaded)
                    {
                    g_Form.InudTouchupImages_Maximum = decimal.MaxValue;
                    g_Form.InudTouchupImages_Minimum = TOUCHUP_IMAGES_MIN;
                    g_Form.InudTouchupImages_Maximum = TOUCHUP_IMAGES_MAX;
                    g_Form.InudTouchupImages_DecimalPlaces = 0;
                    g_Form.InudTouchupImages_Increment = 1;
                    g_Form.InudTouchupImages_Value = (decimal)g_TouchupImages;
                    }
                }
            catch (Exception ex)
                {
                pException.ProcessException(ex);
                }

            } // end of SetIni_TouchupImages function

        //------------------------------
        public static void SetIni_TouchupsToAverage(int newTouchups_)
            {
            try
                {
                // Bounds the queue length in endTouchup and so the number of offsets
                // CalcTouchupOffset averages; the form allows 1 to 5.
                g_TouchupsToAverage = newTouchups_;
                if (g_FLoaded)
                    {
                    g_Form.InudTouchupsToAverage_Maximum = decimal.MaxValue;
                    g_Form.InudTouchupsToAverage_Minimum = TOUCHUPS_TO_AVERAGE_MIN;
                    g_Form.InudTouchupsToAverage_Maximum = TOUCHUPS_TO_AVERAGE_MAX;
                    g_Form.InudTouchupsToAverage_DecimalPlaces = 0;
                    g_Form.InudTouchupsToAverage_Increment = 1;
                    g_Form.InudTouchupsToAverage_Value = (decimal)g_TouchupsToAverage;
                    }
                }
            catch (Exception ex)
                {
                pException.ProcessException(ex);
                }

            } // end of SetIni_TouchupsToAverage function

        //-------------------------
        public static void SetIni_TouchupRankFilterSize(E_TouchupAreaFilter newSize_)
            {
            E_TouchupAreaFilter origSize = E_TouchupAreaFilter._3x3;

            try
                {
                origSize = g_TouchupRankFilterSize;
                // The old size is kept so the MIL kernels are rebuilt only on a real change.
                g_TouchupRankFilterSize = newSize_;

                // re-allocate MIL buffers if previously created filter sizes are no longer correct
                if (g_TouchupRankFilterSize != origSize)
                    {
                    // Free, allocate, fill must run in this order. Both kernels are rebuilt, since
                    // allocation sizes both from the current settings.
                    FreeMILBuffersTouchupFilter();
                    AllocateMilBuffersTouchupFilters();
                    CreateTouchupRankAndConvFilters();
                    }

                if (g_FLoaded)
                    {
                    // The combo box index equals the enum value, for example 6 for _15x15.
                    g_Form.IcboTouchupRankFilterSize_SelectedIndex = Convert.ToInt32(newSize_);
                    }
                }
            catch (Exception ex)
                {
                pException.ProcessException(ex);
                }

            } // end of SetIni_TouchupRankFilterSize function

        //-------------------------
        public static void SetIni_TouchupConvFilterSize(E_TouchupAreaFilter newSize_)
            {
            E_TouchupAreaFilter origSize = E_TouchupAreaFilter._3x3;

            try
                {
                origSize = g_TouchupConvFilterSize;
                // Same change detection and rebuild as the rank setter. A changed averaging size
                // also rebuilds the rank kernel.
                g_TouchupConvFilterSize = newSize_;

                // re-allocate MIL buffers if previously created filter sizes are no longer correct
                if (g_TouchupConvFilterSize != origSize)
                    {
                    FreeMILBuffersTouchupFilter();
                    AllocateMilBuffersTouchupFilters();
                    CreateTouchupRankAndConvFilters();
                    }

                if (g_FLoaded)
                    {
                    g_Form.IcboTouchupConvFilterSize_SelectedIndex = Convert.ToInt32(newSize_);
                    }
                }
            catch (Exception ex)
                {
                pException.ProcessException(ex);
                }

            } // end of SetIni_TouchupConvFilterSize function

        //------------------------------
        public static void SetIni_TouchupCorrectionLimiting(bool newEnable_)
            {
            try
                {
                // Read by endTouchup for both the offset and the uniformity clamps.
                g_TouchupCorrectionLimiting = newEnable_;
                if (g_FLoaded)
                    {
                    g_Form.IchkTouchupCorrectionLimiting_Checked = g_TouchupCorrectionLimiting;
                    }
                }
            catch (Exception ex)
                {
                pException.ProcessException(ex);
                }

            } // end of SetIni_TouchupCorrectionLimiting function

        //------------------------------
        public static void SetIni_TouchupMaxCorrection(double newMaxCorr_)
            {
            try
                {
                // Kelvin, 1 to 100, one decimal.
                g_TouchupMaxCorrectionK = newMaxCorr_;
                if (g_FLoaded)
                    {
                    g_Form.InudTouchupMaxCorrection_Maximum = decimal.MaxValue;
                    g_Form.InudTouchupMaxCorrection_Minimum = (decimal)TOUCHUP_MAX_CORRECTION_MIN;
                    g_Form.InudTouchupMaxCorrection_Maximum = (decimal)TOUCHUP_MAX_CORRECTION_MAX;
                    g_Form.InudTouchupMaxCorrection_DecimalPlaces = 1;
                    g_Form.InudTouchupMaxCorrection_Increment = 0.1m;
                    g_Form.InudTouchupMaxCorrection_Value = (decimal)g_TouchupMaxCorrectionK;
                    }
                }
            catch (Exception ex)
                {
                pException.ProcessException(ex);
                }

            } // end of SetIni_TouchupMaxCorrection function

        #endregion

        #region - SaveINI -
        public static void SaveINI(string filename_)
            {
            try
                {
                // Every key goes to the AtomSetup section under the same name LoadINI reads. Note
                // that g_CycleStartDelaySec is saved as CyclePowerStartDelay.
                WritePrivateProfileString("AtomSetup", "AfterOpenPortDelay", g_AfterOpenPortDelaySec.ToString(), filename_);        

                WritePrivateProfileString("AtomSetup", "ReadWriteDelay", g_ReadWriteDelayMs.ToString(), filename_);                 
                WritePrivateProfileString("AtomSetup", "ReadBufferTimeout", g_ReadBufferTimeoutMs.ToString(), filename_);       
                WritePrivateProfileString("AtomSetup", "WriteBufferTimeout", g_WriteBufferTimeoutMs.ToString(), filename_);    
                WritePrivateProfileString("AtomSetup", "ReadBuffFillTimeout", g_ReadBuffFillTimeoutMs.ToString(), filename_);  

                WritePrivateProfileString("AtomSetup", "ProcessTimerInterval", g_ProcessTimerIntervalSec.ToString(), filename_);
                WritePrivateProfileString("AtomSetup", "StopCaptureTimeout", g_StopCaptureTimeoutSec.ToString(), filename_);
                WritePrivateProfileString("AtomSetup", "StopComTimeout", g_StopComTimeoutSec.ToString(), filename_);

                WritePrivateProfileString("AtomSetup", "ReadWriteFailAttempts", g_ReadWriteFailAttempts.ToString(), filename_);
                WritePrivateProfileString("AtomSetup", "ReadWriteFailRepeatDelay", g_ReadWriteFailRepeatDelaySec.ToString(), filename_);
                WritePrivateProfileString("AtomSetup", "ReadTimeoutAttempts", g_ReadTimeoutAttempts.ToString(), filename_);
                WritePrivateProfileString("AtomSetup", "ReadTimeoutRepeatDelay", g_ReadTimeoutRepeatDelaySec.ToString(), filename_);

                WritePrivateProfileString("AtomSetup", "PowerOnDelay", g_PowerOnDelaySec.ToString(), filename_);
                WritePrivateProfileString("AtomSetup", "CyclePowerAttempts", g_CyclePowerAttempts.ToString(), filename_);
                WritePrivateProfileString("AtomSetup", "CyclePowerStartDelay", g_CycleStartDelaySec.ToString(), filename_);
                WritePrivateProfileString("AtomSetup", "CyclePowerOffOnDelay", g_CyclePowerOffOnDelaySec.ToString(), filename_);
                WritePrivateProfileString("AtomSetup", "CyclePowerNextDelay", g_CyclePowerNextDelaySec.ToString(), filename_);

                WritePrivateProfileString("AtomSetup", "DetTempInterval", g_DetTempIntervalSec.ToString(), filename_);
                WritePrivateProfileString("AtomSetup", "DetTempTouchupDelay", g_DetTempTouchupDelaySec.ToString(), filename_);
                // bool.ToString writes True or False, which LoadINI passes to
                // uUtility.CheckBoolean.
                WritePrivateProfileString("AtomSetup", "DetTempAveraging", g_DetTempAveraging.ToString(), filename_);
                WritePrivateProfileString("AtomSetup", "DetTempMaxChange", g_DetTempMaxChange.ToString(), filename_);
                WritePrivateProfileString("AtomSetup", "DetTempMaxReadings", g_DetTempMaxReadings.ToString(), filename_);

                WritePrivateProfileString("AtomSetup", "ShutterExists", g_ShutterExists.ToString(), filename_);
                WritePrivateProfileString("AtomSetup", "ShutterTouchup", g_ShutterTouchup.ToString(), filename_);

                WritePrivateProfileString("AtomSetup", "ShutterClosingDuration", g_ShutterClosingDurationMs.ToString(), filename_);
                WritePrivateProfileString("AtomSetup", "ShutterOpeningDuration", g_ShutterOpeningDurationMs.ToString(), filename_);

                WritePrivateProfileString("AtomSetup", "TouchupPreImagesToSkip", g_TouchupPreImagesToSkip.ToString(), filename_);
                WritePrivateProfileString("AtomSetup", "TouchupTempChange", g_TouchupTempChangeK.ToString(), filename_);
                WritePrivateProfileString("AtomSetup", "TouchupMinInterval", g_TouchupMinIntervalSec.ToString(), filename_);    
                WritePrivateProfileString("AtomSetup", "TouchupMaxInterval", g_TouchupMaxIntervalMinutes.ToString(), filename_);
                WritePrivateProfileString("AtomSetup", "TouchupCalChangeRepeat", g_TouchupCalChangeRepeatSec.ToString(), filename_);    
                WritePrivateProfileString("AtomSetup", "TouchupImages", g_TouchupImages.ToString(), filename_);
                WritePrivateProfileString("AtomSetup", "TouchupsToAverage", g_TouchupsToAverage.ToString(), filename_);
                // The filter sizes are saved as their integer index, so _15x15 is written as 6,
                // matching LoadINI's numeric range check.
                WritePrivateProfileString("AtomSetup", "TouchupRankFilterSize", ((int)g_TouchupRankFilterSize).ToString("d"), filename_);
                WritePrivateProfileString("AtomSetup", "TouchupConvFilterSize", ((int)g_TouchupConvFilterSize).ToString("d"), filename_);
                WritePrivateProfileString("AtomSetup", "TouchupCorrectionLimiting", g_TouchupCorrectionLimiting.ToString(), filename_);
                WritePrivateProfileString("AtomSetup", "TouchupMaxCorrection", g_TouchupMaxCorrectionK.ToString(), filename_);

                // Window position is saved here as well, though SetIni_vAtomSetup never pushes it.
                WritePrivateProfileString("AtomSetup", "WindowTop", g_WindowTop.ToString(), filename_);
                WritePrivateProfileString("AtomSetup", "WindowLeft", g_WindowLeft.ToString(), filename_);
                }
            catch (Exception ex)
                {
                pException.ProcessException(ex);
                }

            } // end of SaveINI Function
        #endregion

        #region - LoadINI -
        public static void LoadINI(string filename_)
            {
            StringBuilder returnString = null;
            int fullStringLen = 0;
            double maxChangeDefault = 0;
            int maxReadingsDefault = 0;
            int touchupImagesDefault = 0;

            try
                {
                // One 50-character buffer is reused for every key; each read overwrites it, and
                // longer values are truncated.
                returnString = new StringBuilder(50);

                // Pattern for every key: read it with an empty default, pass the text, its length,
                // the bounds and the fallback to a uUtility check, and assign the result. Only the
                // fields change; timers, the port and the form are updated later by the setters.
                fullStringLen = Convert.ToInt32(GetPrivateProfileString("AtomSetup", "AfterOpenPortDelay", "", returnString, 50, filename_));
                g_AfterOpenPortDelaySec = uUtility.CheckDouble(uINI.FormatReturnedString(returnString, fullStringLen), "Com Port: Delay After Opening", AFTER_OPEN_PORT_DELAY_MIN, AFTER_OPEN_PORT_DELAY_MAX, AFTER_OPEN_PORT_DELAY_DEFAULT, true, true);

                fullStringLen = Convert.ToInt32(GetPrivateProfileString("AtomSetup", "ReadWriteDelay", "", returnString, 50, filename_));
                g_ReadWriteDelayMs = uUtility.CheckInt32Range(uINI.FormatReturnedString(returnString, fullStringLen), "Com Port: Read Write Delay", READ_WRITE_DELAY_MIN, READ_WRITE_DELAY_MAX, READ_WRITE_DELAY_DEFAULT, true, true);

                fullStringLen = Convert.ToInt32(GetPrivateProfileString("AtomSetup", "ReadBufferTimeout", "", returnString, 50, filename_));
                g_ReadBufferTimeoutMs = uUtility.CheckInt32Range(uINI.FormatReturnedString(returnString, fullStringLen), "Com Port: Read Buffer Timeout", READ_BUFFER_TIMEOUT_MIN, READ_BUFFER_TIMEOUT_MAX, READ_BUFFER_TIMEOUT_DEFAULT, true, true);

                fullStringLen = Convert.ToInt32(GetPrivateProfileString("AtomSetup", "WriteBufferTimeout", "", returnString, 50, filename_));
                g_WriteBufferTimeoutMs = uUtility.CheckInt32Range(uINI.FormatReturnedString(returnString, fullStringLen), "Com Port: Write Buffer Timeout", WRITE_BUFFER_TIMEOUT_MIN, WRITE_BUFFER_TIMEOUT_MAX, WRITE_BUFFER_TIMEOUT_DEFAULT, true, true);

                fullStringLen = Convert.ToInt32(GetPrivateProfileString("AtomSetup", "ReadBuffFillTimeout", "", returnString, 50, filename_));
                g_ReadBuffFillTimeoutMs = uUtility.CheckInt32Range(uINI.FormatReturnedString(returnString, fullStringLen), "Com Port: Read Buffer Fill Timeout", READ_BUFF_FILL_TIMEOUT_MIN, READ_BUFF_FILL_TIMEOUT_MAX, READ_BUFF_FILL_TIMEOUT_DEFAULT, true, true);

                fullStringLen = Convert.ToInt32(GetPrivateProfileString("AtomSetup", "ProcessTimerInterval", "", returnString, 50, filename_));
                g_ProcessTimerIntervalSec = uUtility.CheckDouble(uINI.FormatReturnedString(returnString, fullStringLen), "Process Timer: Interval", PROCESS_TIMER_INTERVAL_MIN, PROCESS_TIMER_INTERVAL_MAX, PROCESS_TIMER_INTERVAL_DEFAULT, true, true);

                fullStringLen = Convert.ToInt32(GetPrivateProfileString("AtomSetup", "StopCaptureTimeout", "", returnString, 50, filename_));
                g_StopCaptureTimeoutSec = uUtility.CheckDouble(uINI.FormatReturnedString(returnString, fullStringLen), "Stop Capture: Timeout", STOP_CAPTURE_TIMEOUT_MIN, STOP_CAPTURE_TIMEOUT_MAX, STOP_CAPTURE_TIMEOUT_DEFAULT, true, true);

                fullStringLen = Convert.ToInt32(GetPrivateProfileString("AtomSetup", "StopComTimeout", "", returnString, 50, filename_));
                g_StopComTimeoutSec = uUtility.CheckDouble(uINI.FormatReturnedString(returnString, fullStringLen), "Stop Camera Communication: Read Write Timeout", STOP_COM_TIMEOUT_MIN, STOP_COM_TIMEOUT_MAX, STOP_COM_TIMEOUT_DEFAULT, true, true);

                fullStringLen = Convert.ToInt32(GetPrivateProfileString("AtomSetup", "ReadWriteFailAttempts", "", returnString, 50, filename_));
                g_ReadWriteFailAttempts = uUtility.CheckInt32Range(uINI.FormatReturnedString(returnString, fullStringLen), "Read Write Failure: Communication Attempts", READ_WRITE_FAIL_ATTEMPTS_MIN, READ_WRITE_FAIL_ATTEMPTS_MAX, READ_WRITE_FAIL_ATTEMPTS_DEFAULT, true, true);

                fullStringLen = Convert.ToInt32(GetPrivateProfileString("AtomSetup", "ReadWriteFailRepeatDelay", "", returnString, 50, filename_));
                g_ReadWriteFailRepeatDelaySec = uUtility.CheckDouble(uINI.FormatReturnedString(returnString, fullStringLen), "Read Write Failure: Communication Repeat Delay", READ_WRITE_FAIL_REPEAT_DELAY_MIN, READ_WRITE_FAIL_REPEAT_DELAY_MAX, READ_WRITE_FAIL_REPEAT_DELAY_DEFAULT, true, true);

                fullStringLen = Convert.ToInt32(GetPrivateProfileString("AtomSetup", "ReadTimeoutAttempts", "", returnString, 50, filename_));
                g_ReadTimeoutAttempts = uUtility.CheckInt32Range(uINI.FormatReturnedString(returnString, fullStringLen), "Control Failure: Read Timeout Attempts", READ_TIMEOUT_ATTEMPTS_MIN, READ_TIMEOUT_ATTEMPTS_MAX, READ_TIMEOUT_ATTEMPTS_DEFAULT, true, true);

                fullStringLen = Convert.ToInt32(GetPrivateProfileString("AtomSetup", "ReadTimeoutRepeatDelay", "", returnString, 50, filename_));
                g_ReadTimeoutRepeatDelaySec = uUtility.CheckDouble(uINI.FormatReturnedString(returnString, fullStringLen), "Control Failure: Read Timeout Repeat Delay", READ_TIMEOUT_REPEAT_DELAY_MIN, READ_TIMEOUT_REPEAT_DELAY_MAX, READ_TIMEOUT_REPEAT_DELAY_DEFAULT, true, true);

                fullStringLen = Convert.ToInt32(GetPrivateProfileString("AtomSetup", "PowerOnDelay", "", returnString, 50, filename_));
                g_PowerOnDelaySec = uUtility.CheckDouble(uINI.FormatReturnedString(returnString, fullStringLen), "Camera Link Power: Power On Delay", POWER_ON_DELAY_MIN, POWER_ON_DELAY_MAX, POWER_ON_DELAY_DEFAULT, true, true);

                fullStringLen = Convert.ToInt32(GetPrivateProfileString("AtomSetup", "CyclePowerAttempts", "", returnString, 50, filename_));
                g_CyclePowerAttempts = uUtility.CheckInt32Range(uINI.FormatReturnedString(returnString, fullStringLen), "Camera Link Power: Cycle Attempts", CYCLE_POWER_ATTEMPTS_MIN, CYCLE_POWER_ATTEMPTS_MAX, CYCLE_POWER_ATTEMPTS_DEFAULT, true, true);

                fullStringLen = Convert.ToInt32(GetPrivateProfileString("AtomSetup", "CyclePowerStartDelay", "", returnString, 50, filename_));
                g_CycleStartDelaySec = uUtility.CheckDouble(uINI.FormatReturnedString(returnString, fullStringLen), "Camera Link Power: Cycle Start Delay", CYCLE_START_DELAY_MIN, CYCLE_START_DELAY_MAX, CYCLE_START_DELAY_DEFAULT, true, true);

                fullStringLen = Convert.ToInt32(GetPrivateProfileString("AtomSetup", "CyclePowerOffOnDelay", "", returnString, 50, filename_));
                g_CyclePowerOffOnDelaySec = uUtility.CheckInt32Range(uINI.FormatReturnedString(returnString, fullStringLen), "Camera Link Power: Cycle On to Off Delay", CYCLE_POWER_OFF_ON_DELAY_MIN, CYCLE_POWER_OFF_ON_DELAY_MAX, CYCLE_POWER_OFF_ON_DELAY_DEFAULT, true, true);

                fullStringLen = Convert.ToInt32(GetPrivateProfileString("AtomSetup", "CyclePowerNextDelay", "", returnString, 50, filename_));
                g_CyclePowerNextDelaySec = uUtility.CheckDouble(uINI.FormatReturnedString(returnString, fullStringLen), "Camera Link Power: Next Cycle Delay", CYCLE_POWER_NEXT_DELAY_MIN, CYCLE_POWER_NEXT_DELAY_MAX, CYCLE_POWER_NEXT_DELAY_DEFAULT, true, true);

                fullStringLen = Convert.ToInt32(GetPrivateProfileString("AtomSetup", "DetTempInterval", "", returnString, 50, filename_));
                g_DetTempIntervalSec = uUtility.CheckDouble(uINI.FormatReturnedString(returnString, fullStringLen), "Detector Temperature: Read Interval", DET_TEMP_INTERVAL_MIN, DET_TEMP_INTERVAL_MAX, DET_TEMP_INTERVAL_DEFAULT, true, true);

                fullStringLen = Convert.ToInt32(GetPrivateProfileString("AtomSetup", "DetTempTouchupDelay", "", returnString, 50, filename_));
                g_DetTempTouchupDelaySec = uUtility.CheckDouble(uINI.FormatReturnedString(returnString, fullStringLen), "Detector Temperature: Read Delay After Touchup", DET_TEMP_TOUCHUP_DELAY_MIN, DET_TEMP_TOUCHUP_DELAY_MAX, DET_TEMP_TOUCHUP_DELAY_DEFAULT, true, true);

                fullStringLen = Convert.ToInt32(GetPrivateProfileString("AtomSetup", "DetTempAveraging", "", returnString, 50, filename_));
                g_DetTempAveraging = uUtility.CheckBoolean(uINI.FormatReturnedString(returnString, fullStringLen), "Detector Temperature: Averaging", DET_TEMP_AVERAGING_DEFAULT, true, true);

                fullStringLen = Convert.ToInt32(GetPrivateProfileString("AtomSetup", "DetTempMaxChange", "", returnString, 50, filename_));
                // The core-specific fallback is chosen before the check, so only a missing or
                // rejected value is affected by the core.
                maxChangeDefault = DET_TEMP_MAX_CHANGE_DEFAULT;
                if (uCal.g_Core == uCal.E_Core.Atom640_75 || uCal.g_Core == uCal.E_Core.Atom640_75_Sim)
                    maxChangeDefault = DET_TEMP_MAX_CHANGE_DEFAULT_75;
                g_DetTempMaxChange = uUtility.CheckDouble(uINI.FormatReturnedString(returnString, fullStringLen), "Detector Temperature: Averaging Max Change", DET_TEMP_MAX_CHANGE_MIN, DET_TEMP_MAX_CHANGE_MAX, maxChangeDefault, true, true);

                fullStringLen = Convert.ToInt32(GetPrivateProfileString("AtomSetup", "DetTempMaxReadings", "", returnString, 50, filename_));
                // Core-specific fallback; both choices are currently 1.
                maxReadingsDefault = DET_TEMP_MAX_READINGS_DEFAULT;
                if (uCal.g_Core == uCal.E_Core.Atom640_75 || uCal.g_Core == uCal.E_Core.Atom640_75_Sim)
                    maxReadingsDefault = DET_TEMP_MAX_READINGS_DEFAULT_75;
                g_DetTempMaxReadings = uUtility.CheckInt32Range(uINI.FormatReturnedString(returnString, fullStringLen), "Detector Temperature: Max Change Readings", DET_TEMP_MAX_READINGS_MIN, DET_TEMP_MAX_READINGS_MAX, maxReadingsDefault, true, true);

                fullStringLen = Convert.ToInt32(GetPrivateProfileString("AtomSetup", "ShutterExists", "", returnString, 50, filename_));
                g_ShutterExists = uUtility.CheckBoolean(uINI.FormatReturnedString(returnString, fullStringLen), "Shutter: Exists", SHUTTER_EXISTS_DEFAULT, true, true);

                fullStringLen = Convert.ToInt32(GetPrivateProfileString("AtomSetup", "ShutterTouchup", "", returnString, 50, filename_));
                g_ShutterTouchup = uUtility.CheckBoolean(uINI.FormatReturnedString(returnString, fullStringLen), "Shutter: Touchup", SHUTTER_TOUCHUP_DEFAULT, true, true);

                fullStringLen = Convert.ToInt32(GetPrivateProfileString("AtomSetup", "ShutterClosingDuration", "", returnString, 50, filename_));
                g_ShutterClosingDurationMs = uUtility.CheckInt32Range(uINI.FormatReturnedString(returnString, fullStringLen), "Shutter Closing Duration", SHUTTER_CLOSING_DURATION_MIN, SHUTTER_CLOSING_DURATION_MAX, SHUTTER_CLOSING_DURATION_DEFAULT, true, true);

                fullStringLen = Convert.ToInt32(GetPrivateProfileString("AtomSetup", "ShutterOpeningDuration", "", returnString, 50, filename_));
                g_ShutterOpeningDurationMs = uUtility.CheckInt32Range(uINI.FormatReturnedString(returnString, fullStringLen), "Shutter Opening Duration", SHUTTER_OPENING_DURATION_MIN, SHUTTER_OPENING_DURATION_MAX, SHUTTER_OPENING_DURATION_DEFAULT, true, true);

                fullStringLen = Convert.ToInt32(GetPrivateProfileString("AtomSetup", "TouchupPreImagesToSkip", "", returnString, 50, filename_));
                g_TouchupPreImagesToSkip = uUtility.CheckInt32Range(uINI.FormatReturnedString(returnString, fullStringLen), "Touchup Calibration: Images to Skip Before Touchup", TOUCHUP_PRE_IMAGES_TO_SKIP_MIN, TOUCHUP_PRE_IMAGES_TO_SKIP_MAX, TOUCHUP_PRE_IMAGES_TO_SKIP_DEFAULT, true, true);

                fullStringLen = Convert.ToInt32(GetPrivateProfileString("AtomSetup", "TouchupTempChange", "", returnString, 50, filename_));
                g_TouchupTempChangeK = uUtility.CheckDouble(uINI.FormatReturnedString(returnString, fullStringLen), "Touchup Calibration: Temperature Change", TOUCHUP_TEMP_CHANGE_MIN, TOUCHUP_TEMP_CHANGE_MAX, TOUCHUP_TEMP_CHANGE_DEFAULT, true, true);

                fullStringLen = Convert.ToInt32(GetPrivateProfileString("AtomSetup", "TouchupMinInterval", "", returnString, 50, filename_));
                g_TouchupMinIntervalSec = uUtility.CheckInt32Range(uINI.FormatReturnedString(returnString, fullStringLen), "Touchup Calibration: Minimum Time Between Touchups", TOUCHUP_MIN_INTERVAL_MIN, TOUCHUP_MIN_INTERVAL_MAX, TOUCHUP_MIN_INTERVAL_DEFAULT, true, true);

                fullStringLen = Convert.ToInt32(GetPrivateProfileString("AtomSetup", "TouchupMaxInterval", "", returnString, 50, filename_));
                g_TouchupMaxIntervalMinutes = uUtility.CheckInt32Range(uINI.FormatReturnedString(returnString, fullStringLen), "Touchup Calibration: Maximum Time Between Touchups", TOUCHUP_MAX_INTERVAL_MIN, TOUCHUP_MAX_INTERVAL_MAX, TOUCHUP_MAX_INTERVAL_DEFAULT, true, true);

                fullStringLen = Convert.ToInt32(GetPrivateProfileString("AtomSetup", "TouchupCalChangeRepeat", "", returnString, 50, filename_));
                g_TouchupCalChangeRepeatSec = uUtility.CheckInt32Range(uINI.FormatReturnedString(returnString, fullStringLen), "Touchup Calibration: Calibration Change Repeat", TOUCHUP_CAL_CHANGE_REPEAT_MIN, TOUCHUP_CAL_CHANGE_REPEAT_MAX, TOUCHUP_CAL_CHANGE_REPEAT_DEFAULT, true, true);

                fullStringLen = Convert.ToInt32(GetPrivateProfileString("AtomSetup", "TouchupImages", "", returnString, 50, filename_));
                // Atom640_75 and its simulator fall back to 4 touchup images instead of 20.
                touchupImagesDefault = TOUCHUP_IMAGES_DEFAULT;
                if (uCal.g_Core == uCal.E_Core.Atom640_75 || uCal.g_Core == uCal.E_Core.Atom640_75_Sim)
                    touchupImagesDefault = TOUCHUP_IMAGES_DEFAULT_75;
                g_TouchupImages = uUtility.CheckInt32Range(uINI.FormatReturnedString(returnString, fullStringLen), "Touchup Calibration: Number of Images", TOUCHUP_IMAGES_MIN, TOUCHUP_IMAGES_MAX, touchupImagesDefault, true, true);

                fullStringLen = Convert.ToInt32(GetPrivateProfileString("AtomSetup", "TouchupsToAverage", "", returnString, 50, filename_));
                g_TouchupsToAverage = uUtility.CheckInt32Range(uINI.FormatReturnedString(returnString, fullStringLen), "Touchup Calibration: Touchups to Average", TOUCHUPS_TO_AVERAGE_MIN, TOUCHUPS_TO_AVERAGE_MAX, TOUCHUPS_TO_AVERAGE_DEFAULT, true, true);

                fullStringLen = Convert.ToInt32(GetPrivateProfileString("AtomSetup", "TouchupRankFilterSize", "", returnString, 50, filename_));
                // Bounded to indexes 0 to 13 and cast to the enum. The MIL kernels are not rebuilt
                // here, so AllocateMilBuffersTouchupFilters must run after loading.
                g_TouchupRankFilterSize = (E_TouchupAreaFilter)uUtility.CheckInt32Range(uINI.FormatReturnedString(returnString, fullStringLen), "Touchup Calibration: Median Filter Size", Convert.ToInt32(E_TouchupAreaFilter._3x3), Convert.ToInt32(E_TouchupAreaFilter._29x29), TOUCHUP_RANK_FILTER_SIZE_DEFAULT, true, true);

                fullStringLen = Convert.ToInt32(GetPrivateProfileString("AtomSetup", "TouchupConvFilterSize", "", returnString, 50, filename_));
                g_TouchupConvFilterSize = (E_TouchupAreaFilter)uUtility.CheckInt32Range(uINI.FormatReturnedString(returnString, fullStringLen), "Touchup Calibration: Averaging Filter Size", Convert.ToInt32(E_TouchupAreaFilter._3x3), Convert.ToInt32(E_TouchupAreaFilter._29x29), TOUCHUP_CONV_FILTER_SIZE_DEFAULT, true, true);

                fullStringLen = Convert.ToInt32(GetPrivateProfileString("AtomSetup", "TouchupCorrectionLimiting", "", returnString, 50, filename_));
                g_TouchupCorrectionLimiting = uUtility.CheckBoolean(uINI.FormatReturnedString(returnString, fullStringLen), "Touchup Calibration: Enable Correction Limiting", TOUCHUP_CORRECTION_LIMITING_DEFAULT, true, true);

                fullStringLen = Convert.ToInt32(GetPrivateProfileString("AtomSetup", "TouchupMaxCorrection", "", returnString, 50, filename_));
                g_TouchupMaxCorrectionK = uUtility.CheckDouble(uINI.FormatReturnedString(returnString, fullStringLen), "Touchup Calibration: Maximum Correction", TOUCHUP_MAX_CORRECTION_MIN, TOUCHUP_MAX_CORRECTION_MAX, TOUCHUP_MAX_CORRECTION_DEFAULT, true, true);

                fullStringLen = Convert.ToInt32(GetPrivateProfileString("AtomSetup", "WindowTop", "", returnString, 50, filename_));
                // Bounded to the primary screen height minus 100 pixels, with 0 as the fallback.
                g_WindowTop = uUtility.CheckInt32Range(uINI.FormatReturnedString(returnString, fullStringLen), "Camera Communication Settings: Top", 0, Screen.PrimaryScreen.Bounds.Height - 100, 0, false, true);

                fullStringLen = Convert.ToInt32(GetPrivateProfileString("AtomSetup", "WindowLeft", "", returnString, 50, filename_));
                // Same as the top edge, using the screen width.
                g_WindowLeft = uUtility.CheckInt32Range(uINI.FormatReturnedString(returnString, fullStringLen), "Camera Communication Settings: Left", 0, Screen.PrimaryScreen.Bounds.Width - 100, 0, false, true);
                }
            catch (Exception ex)
                {
                pException.ProcessException(ex);
                }

            } // end of LoadINI function
        #endregion

        #region - load Fixed_AtomControl section-
        public static bool LoadINIFixed_AtomSetup(string filename_)
            {
            StringBuilder returnString = null;
            int fullStringLen = 0;
            int lensInd = 0;
            int rangeInd = 0;
            int useLens = 0;

            try
                {
                // Fills the per-lens, per-range camera tables from the Fixed_AtomControl section.
                // Returns false if anything throws.
                returnString = new StringBuilder(50);

                // Arrays hold at most 10 lenses by 5 ranges; larger counts throw. The exception is
                // caught, and the method returns false with the tables partly filled.
                for (lensInd = 0; lensInd < uCal.g_NumLenses; lensInd++)
                    {
                    // get the use lens first since this is required to properly form the rest of the section names
                    fullStringLen = Convert.ToInt32(GetPrivateProfileString("Fixed_AtomControl", "UseLens" + lensInd.ToString(), "", returnString, 50, filename_));
                    // Each lens reads which lens's keys to use, bounded to existing lens indexes
                    // and defaulting to itself.
                    pCalibration.g_UseLens[lensInd] = uUtility.CheckInt32Range(uINI.FormatReturnedString(returnString, fullStringLen), "Lens " + (lensInd).ToString() + " Use", 0, uCal.g_NumLenses - 1, lensInd, true, true);
                    // useLens forms the key names, but values are stored at lensInd. For example,
                    // UseLens1=0 makes lens 1 take its settings from the GainModeLens0RangeN keys.
                    useLens = pCalibration.g_UseLens[lensInd];

                    // The range count comes from lensInd, not useLens, so the borrowing lens
                    // decides how many ranges are read.
                    for (rangeInd = 0; rangeInd < uCal.g_NumRanges[lensInd]; rangeInd++)
                        {
                        // gain mode
                        fullStringLen = Convert.ToInt32(GetPrivateProfileString("Fixed_AtomControl", "GainModeLens" + useLens.ToString() + "Range" + rangeInd.ToString(), "", returnString, 50, filename_));
                        // Gain is bounded to 0 to 5, defaulting to gain_4_3.
                        p_GainMode[lensInd, rangeInd] = (E_Gain)uUtility.CheckInt32Range(uINI.FormatReturnedString(returnString, fullStringLen), "Lens " + (lensInd).ToString() + " Range " + rangeInd.ToString() + " Gain Mode", Convert.ToInt32(E_Gain.gain_4_3), Convert.ToInt32(E_Gain.gain_1), Convert.ToInt32(E_Gain.gain_4_3), true, false);

                        // integration time
                        fullStringLen = Convert.ToInt32(GetPrivateProfileString("Fixed_AtomControl", "IntTimeLens" + useLens.ToString() + "Range" + rangeInd.ToString(), "", returnString, 50, filename_));
                        // Integration time is bounded to 0 to INT_TIME_MAX, defaulting to the
                        // maximum.
                        p_IntTime[lensInd, rangeInd] = uUtility.CheckDouble(uINI.FormatReturnedString(returnString, fullStringLen), "Lens " + (lensInd).ToString() + " Range " + rangeInd.ToString() + " Integration Time", 0, INT_TIME_MAX, INT_TIME_DEFAULT, true, false);
                    
                        // GFID
                        fullStringLen = Convert.ToInt32(GetPrivateProfileString("Fixed_AtomControl", "GFIDLens" + useLens.ToString() + "Range" + rangeInd.ToString(), "", returnString, 50, filename_));
                        // Bounded with a literal 3.6, the same limit ReadWrite checks, so every
                        // loaded value can be sent.
                        p_GFID[lensInd, rangeInd] = uUtility.CheckDouble(uINI.FormatReturnedString(returnString, fullStringLen), "Lens " + (lensInd).ToString() + " Range " + rangeInd.ToString() + " GFID", 0, 3.6, GFID_DEFAULT, true, false);
                    
                        // GSK
                        fullStringLen = Convert.ToInt32(GetPrivateProfileString("Fixed_AtomControl", "GSKLens" + useLens.ToString() + "Range" + rangeInd.ToString(), "", returnString, 50, filename_));
                        // GSK falls back to GSK_DEFAULT, the same constant used in the FPA
                        // temperature formula.
                        p_GSK[lensInd, rangeInd] = uUtility.CheckDouble(uINI.FormatReturnedString(returnString, fullStringLen), "Lens " + (lensInd).ToString() + " Range " + rangeInd.ToString() + " GSK", 0, 3.6, GSK_DEFAULT, true, false);
                        }
                    }

                // True means every lens and range was read without an exception. Values that
                // failed their check are left to the uUtility helpers.
                return true;
                }
            catch (Exception ex)
                {
                pException.ProcessException(ex);
                // Any exception, including index overflow in the tables, is reported and returns
                // false.
                return false;
                }

            } // end of LoadINIFixed_AtomSetup function
        #endregion    

        } // end of class pAtomSetup

    } // end of namespace assembly
