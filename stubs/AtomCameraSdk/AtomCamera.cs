// Stand-in for the SDK of the Atom camera core, a device that no registry serves. It keeps one
// camera's state: what is set is kept and every get answers from that state. The camera is
// attached to the serial port named in the environment variable ATOM_CAMERA_PORT (e.g. "COM3";
// none by default, so no camera answers) and talks at its own baud rate, 115200 at power-up.
// A connection opened at another baud rate gets no answer. The camera starts in user mode, in
// which the shutter pulse width cannot be changed.
using System;
using System.Diagnostics;

namespace AtomCameraSdk
{
    public enum ACStatus { OK = 0, PortNotSet, NoCamera, NotConnected, InvalidParameter, NotFactoryMode }

    public static class AtomCamera
    {
        public const int MODE_USER = 0;
        public const int MODE_FACTORY = 1;
        public const int PULSE_WIDTH_MIN = 60;
        public const int PULSE_WIDTH_MAX = 90;
        private static readonly int[] Bauds = { 9600, 19200, 38400, 57600, 115200, 230400, 460800, 921600 };

        private static readonly object p_Lock = new object();
        private static string p_Port = "";
        private static int p_ConnectedBaud = 0;       // 0: no connection
        private static readonly Stopwatch p_Session = new Stopwatch();

        // camera state
        private static int p_CameraBaud = 115200;
        private static int p_Mode = MODE_USER;
        private static bool p_ShutterOpen = true;
        private static int p_ShutterPulseWidth = 75;
        private static double p_FpaTempC = 30.0;
        private static double p_SysTempC = 35.0;
        private static double p_Vsk = 2.3;
        private static double p_Gsk = 1.7;
        private static double p_GskI = 1.7;
        private static double p_Gfid = 2.85;
        private static int p_GainMode = 0;
        private static int p_Fps = 0;
        private static double p_IntegrationTime = 62.7;
        private static int p_1NucMode = 0;
        private static bool p_Apply1Nuc = true;
        private static bool p_GainNuc = true;
        private static bool p_OffsetNuc = true;
        private static bool p_Bpr = true;
        private static int p_TableSwitchingMode = 0;
        private static int p_AgcMode = 0;
        private static int p_VideoOrientation = 0;
        private static int p_TestPattern = 0;
        private static bool p_Smoothen = false;
        private static bool p_Sharpen = false;
        private const string MODEL = "ATOM640 stand-in";
        private const string SERIAL_NUMBER = "SIM000001";
        private const string REVISION = "1.0.0";
        private const string BOARD_NUMBER = "SIM-BRD-01";
        private const string MANUFACTURE_DATE = "2020-01-01";
        private const string FIRMWARE_UPDATE_DATE = "2020-01-01";
        private const string SENSOR_ID = "SIM-FPA-640";

        private static bool cameraOnPort(string port_)
        {
            string attached = Environment.GetEnvironmentVariable("ATOM_CAMERA_PORT");
            return !string.IsNullOrEmpty(port_) && !string.IsNullOrEmpty(attached) &&
                   string.Equals(attached.Trim(), port_.Trim(), StringComparison.OrdinalIgnoreCase);
        }

        // The camera answers when a connection is open at its baud rate and it is still attached.
        private static ACStatus answering()
        {
            if (p_ConnectedBaud == 0) return ACStatus.NotConnected;
            if (p_ConnectedBaud != p_CameraBaud || !cameraOnPort(p_Port)) return ACStatus.NoCamera;
            return ACStatus.OK;
        }

        private static ACStatus get<T>(T state_, out T value_)
        {
            lock (p_Lock)
            {
                ACStatus status = answering();
                value_ = status == ACStatus.OK ? state_ : default(T);
                return status;
            }
        }

        // ---------------- connection ----------------

        public static ACStatus CConfigSetPort(string portName_)
        {
            lock (p_Lock)
            {
                if (string.IsNullOrEmpty(portName_)) return ACStatus.InvalidParameter;
                p_Port = portName_;
                p_ConnectedBaud = 0;
                return ACStatus.OK;
            }
        }

        /// <summary>Opens the connection on the set port at baud_ and checks the camera answers.</summary>
        public static ACStatus CConfigCheckCam(int baud_)
        {
            lock (p_Lock)
            {
                if (string.IsNullOrEmpty(p_Port)) return ACStatus.PortNotSet;
                if (Array.IndexOf(Bauds, baud_) < 0) return ACStatus.InvalidParameter;
                p_ConnectedBaud = baud_;
                ACStatus status = answering();
                if (status == ACStatus.OK && !p_Session.IsRunning) p_Session.Restart();
                return status;
            }
        }

        /// <summary>Checks the open connection still answers.</summary>
        public static ACStatus CConfigCheckCam1()
        {
            lock (p_Lock) { return answering(); }
        }

        public static ACStatus CConfigCloseCam()
        {
            lock (p_Lock)
            {
                if (p_ConnectedBaud == 0) return ACStatus.NotConnected;
                p_ConnectedBaud = 0;
                return ACStatus.OK;
            }
        }

        /// <summary>Powers the camera down: the connection closes and the camera comes back at its
        /// power-up baud rate in user mode, with a new session.</summary>
        public static ACStatus CConfigShutdownCam()
        {
            lock (p_Lock)
            {
                ACStatus status = answering();
                if (status != ACStatus.OK) return status;
                p_ConnectedBaud = 0;
                p_CameraBaud = 115200;
                p_Mode = MODE_USER;
                p_Session.Reset();
                return ACStatus.OK;
            }
        }

        public static ACStatus CConfigGetCurrentBaudRate(out int baud_) { return get(p_CameraBaud, out baud_); }

        /// <summary>The camera switches to baud_ and the connection follows it.</summary>
        public static ACStatus CConfigSetBaudRate(int baud_)
        {
            lock (p_Lock)
            {
                ACStatus status = answering();
                if (status != ACStatus.OK) return status;
                if (Array.IndexOf(Bauds, baud_) < 0) return ACStatus.InvalidParameter;
                p_CameraBaud = baud_;
                p_ConnectedBaud = baud_;
                return ACStatus.OK;
            }
        }

        public static string CConfigGetDLLVersion()
        {
            return typeof(AtomCamera).Assembly.GetName().Version.ToString();
        }

        // ---------------- camera information ----------------

        public static ACStatus CConfigGetCameraModel(out string value_) { return get(MODEL, out value_); }
        public static ACStatus CConfigGetSerialNumber(out string value_) { return get(SERIAL_NUMBER, out value_); }
        public static ACStatus CConfigGetRevision(out string value_) { return get(REVISION, out value_); }
        public static ACStatus CConfigGetBoardNumber(out string value_) { return get(BOARD_NUMBER, out value_); }
        public static ACStatus CConfigGetCamManufactureDate(out string value_) { return get(MANUFACTURE_DATE, out value_); }
        public static ACStatus CConfigGetFirmwareUpdateDate(out string value_) { return get(FIRMWARE_UPDATE_DATE, out value_); }
        public static ACStatus CConfigGetSensorId(out string value_) { return get(SENSOR_ID, out value_); }

        /// <summary>Seconds since the camera was first reached after power-up.</summary>
        public static ACStatus CConfigGetCamSessionTime(out long seconds_) { return get((long)p_Session.Elapsed.TotalSeconds, out seconds_); }

        public static ACStatus CConfigCheckCamMode(out int mode_) { return get(p_Mode, out mode_); }

        // ---------------- temperatures and FPA control ----------------

        public static ACStatus CConfigGetFPATemp(out double tempC_) { return get(p_FpaTempC, out tempC_); }
        public static ACStatus CConfigGetSysTemp(out double tempC_) { return get(p_SysTempC, out tempC_); }
        public static ACStatus CConfigGetFPAVSK(out double volt_) { return get(p_Vsk, out volt_); }
        public static ACStatus CConfigGetFPAGSK(out double volt_) { return get(p_Gsk, out volt_); }
        public static ACStatus CConfigGetFPAGSK_I(out double volt_) { return get(p_GskI, out volt_); }
        public static ACStatus CConfigGetFPAGFID(out double volt_) { return get(p_Gfid, out volt_); }
        public static ACStatus CConfigGetCurrentGainMode(out int mode_) { return get(p_GainMode, out mode_); }
        public static ACStatus CConfigGetFPS(out int fps_) { return get(p_Fps, out fps_); }
        public static ACStatus CConfigGetIntegrationTime(out double time_) { return get(p_IntegrationTime, out time_); }

        // ---------------- shutter ----------------

        public static ACStatus CConfigGetShutterPosition(out bool open_) { return get(p_ShutterOpen, out open_); }

        public static ACStatus CConfigSetShutterPosition(bool open_)
        {
            lock (p_Lock)
            {
                ACStatus status = answering();
                if (status == ACStatus.OK) p_ShutterOpen = open_;
                return status;
            }
        }

        public static ACStatus CConfigGetShutterPulseWidth(out int width_) { return get(p_ShutterPulseWidth, out width_); }

        /// <summary>Factory mode only; width_ from PULSE_WIDTH_MIN to PULSE_WIDTH_MAX.</summary>
        public static ACStatus CConfigSetShutterPulseWidth(int width_)
        {
            lock (p_Lock)
            {
                ACStatus status = answering();
                if (status != ACStatus.OK) return status;
                if (p_Mode != MODE_FACTORY) return ACStatus.NotFactoryMode;
                if (width_ < PULSE_WIDTH_MIN || width_ > PULSE_WIDTH_MAX) return ACStatus.InvalidParameter;
                p_ShutterPulseWidth = width_;
                return ACStatus.OK;
            }
        }

        // ---------------- NUC, processing and video ----------------

        public static ACStatus CConfigGet1NUCMode(out int mode_) { return get(p_1NucMode, out mode_); }
        public static ACStatus CConfigGetApply1NUCMode(out bool on_) { return get(p_Apply1Nuc, out on_); }
        public static ACStatus CConfigGetGainNUC(out bool on_) { return get(p_GainNuc, out on_); }
        public static ACStatus CConfigGetOffsetNUC(out bool on_) { return get(p_OffsetNuc, out on_); }
        public static ACStatus CConfigGetBPR(out bool on_) { return get(p_Bpr, out on_); }
        public static ACStatus CConfigGetTableSwitchingMode(out int mode_) { return get(p_TableSwitchingMode, out mode_); }
        public static ACStatus CProGetAGCMode(out int mode_) { return get(p_AgcMode, out mode_); }
        public static ACStatus CVidGetVideoOrientationType(out int type_) { return get(p_VideoOrientation, out type_); }
        public static ACStatus CVidGetTestPatternType(out int type_) { return get(p_TestPattern, out type_); }
        public static ACStatus CVidGetSmoothenFilterMode(out bool on_) { return get(p_Smoothen, out on_); }
        public static ACStatus CVidGetSharpenFilterMode(out bool on_) { return get(p_Sharpen, out on_); }
    }
}
