/*
 * Wraps calls to the Atom camera SDK behind one helper, sdkCall. sdkCall runs a call, turns its
 * ACStatus into a success or failure line in the messages window, and returns true only for
 * ACStatus.OK. Most getters declare a local for the SDK's out value and pass sdkCall two lambdas:
 * one fills the local, the other formats it, and the second runs only after a good call. The
 * chosen baud rate is kept in g_BaudRate as an index into p_BaudRates. SetIni_BaudRate and LoadINI
 * keep that index in range, and SaveINI writes it as a number. The last camera mode read is cached
 * in g_CameraMode, and Showform keeps a single vAtomSDK window.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using AtomCameraSdk;

using Ixromex.nuINI;
using Ixromex.nuUtility;
using Ixromex.npException;
using Ixromex.npMessages;
using Ixromex.npAtomSettings;     // to access g_ComPortName
using Ixromex.nvAtomSDK;

namespace Ixromex.npAtomSDK
{
    /// <summary>
    /// Calls of the Atom camera core's SDK for the Atom SDK window (vAtomSDK). Each AC... method
    /// makes the SDK call of the same name without the A, writes the answer or the failure to
    /// the messages window and returns true on success. The SDK opens its own connection on the
    /// camera com port of the Atom settings (CConfigSetPort, CConfigCheckCam) at the baud rate
    /// chosen here.
    /// </summary>
    static class pAtomSDK
    {
        #region Constants, Enums, Variables

        /// <summary>
        /// Index 4 of p_BaudRates, so 115200 baud; used when a value is outside the list and when
        /// the INI has no valid value.
        /// </summary>
        private const E_SDKBaud BAUD_RATE_DEFAULT = E_SDKBaud.B_115200;

        /// <summary>
        /// The combo boxes of vAtomSDK list these names in declaration order and cast the selected
        /// index back, so the values run 0, 1, 2 and so on.
        /// </summary>
        public enum E_SDKBaud { B_9600 = 0, B_19200, B_38400, B_57600, B_115200, B_230400, B_460800, B_921600 };
        /// <summary>
        /// The SDK returns these as plain integers that are cast straight to the enum, so each name
        /// must keep its position; a number with no name prints as the number itself.
        /// </summary>
        public enum E_CameraMode { C_User = 0, C_Factory };
        public enum E_FPS { FPS_30 = 0, FPS_60, FPS_9 };
        /// <summary>AFE gain of the FPA: 4.3, 2.6, 1.86, 1.44, 1.18 and 1.</summary>
        public enum E_GainMode { G_4_3 = 0, G_2_6, G_1_86, G_1_44, G_1_18, G_1 };
        public enum E_NUCMode { N_Shutter = 0, N_External };
        public enum E_TableSwitchingMode { S_Auto = 0, S_Manual };
        public enum E_AGCMode { A_Manual = 0, A_Linear, A_Histogram };
        public enum E_VideoOrientationType { V_Normal = 0, V_FlipHorizontal, V_FlipVertical, V_Rotate180 };
        public enum E_TestPatternTypes { T_Off = 0, T_HorizontalRamp, T_VerticalRamp, T_Checkerboard };

        /// <summary>
        /// Indexed by (int)g_BaudRate, so the order must match E_SDKBaud: B_38400 is index 2 and
        /// gives 38400.
        /// </summary>
        private static readonly int[] p_BaudRates = { 9600, 19200, 38400, 57600, 115200, 230400, 460800, 921600 };

        /// <summary>
        /// The SDK calls use it as an array index, so it must stay within B_9600..B_921600.
        /// </summary>
        public static E_SDKBaud g_BaudRate = BAUD_RATE_DEFAULT;        // .ini

        /// <summary>
        /// Last camera mode read by ACConfigCheckCamMode_E; g_CameraModeRetrieved tells whether
        /// it has been read at all.
        /// </summary>
        public static E_CameraMode g_CameraMode = E_CameraMode.C_User;
        public static bool g_CameraModeRetrieved = false;

        /// <summary>
        /// Window position read by LoadINI and written by SaveINI, limited to 0..screen height -
        /// 100.
        /// </summary>
        public static int g_WindowTop = 0;                             // .ini
        public static int g_WindowLeft = 0;                            // .ini

        /// <summary>
        /// While true, Showform restores and activates g_Form instead of showing a new window.
        /// </summary>
        public static bool g_FLoaded = false;
        public static vAtomSDK g_Form;

        #endregion

        /// <summary>
        /// Win32 INI file API; GetPrivateProfileString returns the number of characters copied into
        /// RetVal.
        /// </summary>
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string Section, string Key, string Default, StringBuilder RetVal, int Size, string FilePath);
        [DllImport("kernel32")]
        private static extern int WritePrivateProfileString(string section, string key, string val, string filePath);

        #region SetIni_

        /// <summary>
        /// Passes the current value through the setter, so a value put directly into g_BaudRate is
        /// range-checked again.
        /// </summary>
        public static void SetIni_vAtomSDK()
        {
            SetIni_BaudRate(g_BaudRate);
        }

        /// <summary>
        /// Baud rate used by ACConfigCheckCam and sent by ACConfigSetBaudRate_E. A value outside
        /// the list falls back to 115200.
        /// </summary>
        public static void SetIni_BaudRate(E_SDKBaud newBaud_)
        {
            try
            {
                // Needed because an enum can hold any integer, for example one cast from a combo
                // box index.
                if (newBaud_ >= E_SDKBaud.B_9600 && newBaud_ <= E_SDKBaud.B_921600)
                    g_BaudRate = newBaud_;
                else
                    g_BaudRate = BAUD_RATE_DEFAULT;
            }
            catch (Exception exc)
            {
                pException.ProcessException(exc, true);
            }
        }

        #endregion

        #region SDK calls

        /// <summary>
        /// Runs one SDK call, then writes "call: result" or "call failed: reason" to the messages
        /// window. The result text is built only after a successful call.
        /// </summary>
        private static bool sdkCall(string name_, Func<ACStatus> call_, Func<string> result_)
        {
            // Starts as OK so that, if call_ throws, status is never read uninitialised; the catch
            // returns false anyway.
            ACStatus status = ACStatus.OK;
            string reason = "";

            try
            {
                // call_ writes the caller's captured out variable, so result_ sees the value the
                // SDK returned.
                status = call_();
                if (status == ACStatus.OK)
                {
                    // result_ runs only here, so it never formats a value left unset by a failed
                    // call.
                    pMessages.AddMessageInvoke("Atom SDK " + name_ + ": " + result_());
                    return true;
                }

                // Any status not listed below leaves reason empty, and the message ends with
                // "failed: ".
                switch (status)
                {
                    case ACStatus.PortNotSet: reason = "the com port has not been set (CConfigSetPort)."; break;
                    case ACStatus.NotConnected: reason = "the camera is not connected (CConfigCheckCam)."; break;
                    // Uses the current port name and the baud number, for example COM3 at index 4
                    // gives "... at 115200 baud."
                    case ACStatus.NoCamera: reason = "the camera does not answer on " + pAtomSettings.g_ComPortName + " at " + p_BaudRates[(int)g_BaudRate].ToString() + " baud."; break;
                    case ACStatus.InvalidParameter: reason = "the value is not valid."; break;
                    case ACStatus.NotFactoryMode: reason = "the camera is not in factory mode."; break;
                }
                pMessages.AddMessageInvoke("Atom SDK " + name_ + " failed: " + reason);
                return false;
            }
            catch (Exception exc)
            {
                // This also catches exceptions thrown by result_ while formatting, and reports the
                // call as failed.
                pException.ProcessException(exc, true);
                return false;
            }
        }

        private static string onOff(bool on_)
        {
            return on_ ? "on" : "off";
        }

        public static bool ACConfigSetPort()
        {
            // The port name comes from the Atom settings; this call must succeed before
            // CConfigCheckCam can connect.
            return sdkCall("CConfigSetPort", () => AtomCamera.CConfigSetPort(pAtomSettings.g_ComPortName), () => pAtomSettings.g_ComPortName);
        }

        public static bool ACConfigCheckCam()
        {
            // The SDK takes the baud number itself, not the enum index: B_57600 (3) sends 57600.
            return sdkCall("CConfigCheckCam", () => AtomCamera.CConfigCheckCam(p_BaudRates[(int)g_BaudRate]),
                () => "camera connected on " + pAtomSettings.g_ComPortName + " at " + p_BaudRates[(int)g_BaudRate].ToString() + " baud");
        }

        public static bool ACConfigCheckCam1()
        {
            return sdkCall("CConfigCheckCam1", () => AtomCamera.CConfigCheckCam1(), () => "camera connected");
        }

        public static bool ACConfigCloseCam()
        {
            return sdkCall("CConfigCloseCam", () => AtomCamera.CConfigCloseCam(), () => "connection closed");
        }

        public static bool ACConfigShutdownCam()
        {
            return sdkCall("CConfigShutdownCam", () => AtomCamera.CConfigShutdownCam(), () => "camera shut down");
        }

        public static bool ACConfigGetCurrentBaudRate_E()
        {
            int baud = 0;
            // The SDK reports a baud number, and its index in p_BaudRates gives the enum name:
            // 115200 prints "115200 baud (B_115200)". A rate not in the list has index -1 and
            // prints "(-1)".
            return sdkCall("CConfigGetCurrentBaudRate_E", () => AtomCamera.CConfigGetCurrentBaudRate(out baud),
                () => baud.ToString() + " baud (" + ((E_SDKBaud)Array.IndexOf(p_BaudRates, baud)).ToString() + ")");
        }

        public static bool ACConfigSetBaudRate_E()
        {
            // Sends the rate selected in g_BaudRate to the camera; g_BaudRate itself is not
            // changed here.
            return sdkCall("CConfigSetBaudRate_E", () => AtomCamera.CConfigSetBaudRate(p_BaudRates[(int)g_BaudRate]),
                () => p_BaudRates[(int)g_BaudRate].ToString() + " baud (" + g_BaudRate.ToString() + ")");
        }

        public static bool ACConfigGetCameraModel()
        {
            string text = "";
            // text starts empty and is replaced by the SDK's out string before the result lambda
            // reads it.
            return sdkCall("CConfigGetCameraModel", () => AtomCamera.CConfigGetCameraModel(out text), () => text);
        }

        public static bool ACConfigGetSerialNumber()
        {
            string text = "";
            return sdkCall("CConfigGetSerialNumber", () => AtomCamera.CConfigGetSerialNumber(out text), () => text);
        }

        public static bool ACConfigGetRevision()
        {
            string text = "";
            return sdkCall("CConfigGetRevision", () => AtomCamera.CConfigGetRevision(out text), () => text);
        }

        public static bool ACConfigGetBoardNumber()
        {
            string text = "";
            return sdkCall("CConfigGetBoardNumber", () => AtomCamera.CConfigGetBoardNumber(out text), () => text);
        }

        public static bool ACConfigGetCamManufactureDate()
        {
            string text = "";
            return sdkCall("CConfigGetCamManufactureDate", () => AtomCamera.CConfigGetCamManufactureDate(out text), () => text);
        }

        public static bool ACConfigGetFirmwareUpdateDate()
        {
            string text = "";
            return sdkCall("CConfigGetFirmwareUpdateDate", () => AtomCamera.CConfigGetFirmwareUpdateDate(out text), () => text);
        }

        public static bool ACConfigGetSensorId()
        {
            string text = "";
            return sdkCall("CConfigGetSensorId", () => AtomCamera.CConfigGetSensorId(out text), () => text);
        }

        public static bool ACConfigGetDLLVersion()
        {
            string text = "";
            // The version call returns a string and no status, so the lambda reports OK itself;
            // only an exception can make this fail.
            return sdkCall("CConfigGetDLLVersion", () => { text = AtomCamera.CConfigGetDLLVersion(); return ACStatus.OK; }, () => text);
        }

        public static bool ACConfigGetCamSessionTime()
        {
            long seconds = 0;
            // The session time comes in whole seconds: 3725 becomes "01:02:05 (h:m:s)".
            return sdkCall("CConfigGetCamSessionTime", () => AtomCamera.CConfigGetCamSessionTime(out seconds),
                () => TimeSpan.FromSeconds(seconds).ToString() + " (h:m:s)");
        }

        public static bool ACConfigCheckCamMode_E()
        {
            int mode = 0;
            // mode is cast for display only; g_CameraMode is updated below.
            bool rtn = sdkCall("CConfigCheckCamMode_E", () => AtomCamera.CConfigCheckCamMode(out mode), () => ((E_CameraMode)mode).ToString());
            // A failed read leaves g_CameraMode and g_CameraModeRetrieved as they were.
            if (rtn)
            {
                g_CameraMode = (E_CameraMode)mode;
                g_CameraModeRetrieved = true;
            }
            return rtn;
        }

        public static bool ACConfigGetFPATemp()
        {
            double val = 0;
            // Temperatures are shown with two decimals, for example 31.456 becomes "31.46 °C".
            return sdkCall("CConfigGetFPATemp", () => AtomCamera.CConfigGetFPATemp(out val), () => val.ToString("0.00") + " °C");
        }

        public static bool ACConfigGetSysTemp()
        {
            double val = 0;
            return sdkCall("CConfigGetSysTemp", () => AtomCamera.CConfigGetSysTemp(out val), () => val.ToString("0.00") + " °C");
        }

        public static bool ACConfigGetFPAVSK()
        {
            double val = 0;
            // FPA voltages are shown with three decimals in volts.
            return sdkCall("CConfigGetFPAVSK", () => AtomCamera.CConfigGetFPAVSK(out val), () => val.ToString("0.000") + " V");
        }

        public static bool ACConfigGetFPAGSK()
        {
            double val = 0;
            return sdkCall("CConfigGetFPAGSK", () => AtomCamera.CConfigGetFPAGSK(out val), () => val.ToString("0.000") + " V");
        }

        public static bool ACConfigGetFPAGSK_I()
        {
            double val = 0;
            return sdkCall("CConfigGetFPAGSK_I", () => AtomCamera.CConfigGetFPAGSK_I(out val), () => val.ToString("0.000") + " V");
        }

        public static bool ACConfigGetFPAGFID()
        {
            double val = 0;
            return sdkCall("CConfigGetFPAGFID", () => AtomCamera.CConfigGetFPAGFID(out val), () => val.ToString("0.000") + " V");
        }

        public static bool ACConfigGetCurrentGainMode_E()
        {
            int val = 0;
            return sdkCall("CConfigGetCurrentGainMode_E", () => AtomCamera.CConfigGetCurrentGainMode(out val), () => ((E_GainMode)val).ToString());
        }

        public static bool ACConfigGetFPS_E()
        {
            int val = 0;
            return sdkCall("CConfigGetFPS_E", () => AtomCamera.CConfigGetFPS(out val), () => ((E_FPS)val).ToString());
        }

        public static bool ACConfigGetIntegrationTime()
        {
            double val = 0;
            // Printed as a bare number with two decimals; no unit is added.
            return sdkCall("CConfigGetIntegrationTime", () => AtomCamera.CConfigGetIntegrationTime(out val), () => val.ToString("0.00"));
        }

        public static void ACConfigGetShutterPosition()
        {
            bool open = false;
            // The SDK's true maps to "open" and false to "closed".
            sdkCall("CConfigGetShutterPosition", () => AtomCamera.CConfigGetShutterPosition(out open), () => open ? "open" : "closed");
        }

        public static bool ACConfigSetShutterPosition(bool open_)
        {
            // The message repeats the requested position and does not read it back from the
            // camera.
            return sdkCall("CConfigSetShutterPosition", () => AtomCamera.CConfigSetShutterPosition(open_), () => open_ ? "open" : "closed");
        }

        public static bool ACConfigGetShutterPulseWidth()
        {
            int val = 0;
            return sdkCall("CConfigGetShutterPulseWidth", () => AtomCamera.CConfigGetShutterPulseWidth(out val), () => val.ToString());
        }

        public static bool ACConfigSetShutterPulseWidth(int width_)
        {
            // The width is passed to the SDK unchanged; the SDK reports a value it rejects as
            // InvalidParameter.
            return sdkCall("CConfigSetShutterPulseWidth", () => AtomCamera.CConfigSetShutterPulseWidth(width_), () => width_.ToString());
        }

        public static bool ACConfigGet1NUCMode_E()
        {
            int val = 0;
            return sdkCall("CConfigGet1NUCMode_E", () => AtomCamera.CConfigGet1NUCMode(out val), () => ((E_NUCMode)val).ToString());
        }

        public static bool ACConfigGetApply1NUCMode()
        {
            bool on = false;
            // onOff turns the SDK flag into "on" or "off" for the message.
            return sdkCall("CConfigGetApply1NUCMode", () => AtomCamera.CConfigGetApply1NUCMode(out on), () => onOff(on));
        }

        public static bool ACConfigGetGainNUC()
        {
            bool on = false;
            return sdkCall("CConfigGetGainNUC", () => AtomCamera.CConfigGetGainNUC(out on), () => onOff(on));
        }

        public static bool ACConfigGetOffsetNUC()
        {
            bool on = false;
            return sdkCall("CConfigGetOffsetNUC", () => AtomCamera.CConfigGetOffsetNUC(out on), () => onOff(on));
        }

        public static bool ACConfigGetBPR()
        {
            bool on = false;
            return sdkCall("CConfigGetBPR", () => AtomCamera.CConfigGetBPR(out on), () => onOff(on));
        }

        public static bool ACConfigGetTableSwitchingMode_E()
        {
            int val = 0;
            return sdkCall("CConfigGetTableSwitchingMode_E", () => AtomCamera.CConfigGetTableSwitchingMode(out val), () => ((E_TableSwitchingMode)val).ToString());
        }

        public static bool ACProGetAGCMode_E()
        {
            int val = 0;
            return sdkCall("CProGetAGCMode_E", () => AtomCamera.CProGetAGCMode(out val), () => ((E_AGCMode)val).ToString());
        }

        public static bool ACVidGetVideoOrientationType_E()
        {
            int val = 0;
            return sdkCall("CVidGetVideoOrientationType_E", () => AtomCamera.CVidGetVideoOrientationType(out val), () => ((E_VideoOrientationType)val).ToString());
        }

        public static bool ACVidGetTestPatternType_E()
        {
            int val = 0;
            return sdkCall("CVidGetTestPatternType_E", () => AtomCamera.CVidGetTestPatternType(out val), () => ((E_TestPatternTypes)val).ToString());
        }

        public static bool ACVidGetSmoothenFilterMode()
        {
            bool on = false;
            return sdkCall("CVidGetSmoothenFilterMode", () => AtomCamera.CVidGetSmoothenFilterMode(out on), () => onOff(on));
        }

        public static bool ACVidGetSharpenFilterMode()
        {
            bool on = false;
            return sdkCall("CVidGetSharpenFilterMode", () => AtomCamera.CVidGetSharpenFilterMode(out on), () => onOff(on));
        }

        #endregion

        #region Show Form

        // Shows the Atom SDK window modeless with owner_ as its owner, or brings it back to the front.
        public static void Showform(Form owner_)
        {
            if (!g_FLoaded)
            {
                // A window closed by the user is disposed, so a new instance is made before it is
                // shown.
                if (g_Form == null || g_Form.IsDisposed)
                {
                    g_Form = new vAtomSDK();
                }
                g_Form.Show(owner_);
            }
            else
            {
                // Restores a minimised window before activating it, so it comes back to the front.
                g_Form.WindowState = FormWindowState.Normal;
                g_Form.Activate();
            }
        }

        #endregion

        #region INI

        public static void SaveINI(string filename_)
        {
            try
            {
                // "d" writes the enum as its number, for example 4 for B_115200, which LoadINI
                // reads back as an integer.
                WritePrivateProfileString("AtomSDK", "BaudRate", g_BaudRate.ToString("d"), filename_);
                WritePrivateProfileString("AtomSDK", "WindowTop", g_WindowTop.ToString(), filename_);
                WritePrivateProfileString("AtomSDK", "WindowLeft", g_WindowLeft.ToString(), filename_);
            }
            catch (Exception exc)
            {
                pException.ProcessException(exc, true);
            }
        }

        /// <summary>
        /// Missing or bad values fall back to 115200 baud and a window position of 0 that keeps at
        /// least 100 pixels on the primary screen.
        /// </summary>
        public static void LoadINI(string filename_)
        {
            StringBuilder temp = null;
            int tempActual = 0;

            try
            {
                temp = new StringBuilder(50);

                // The default is empty, so a missing key copies 0 characters, and that count goes
                // with the buffer to uINI.FormatReturnedString.
                tempActual = Convert.ToInt32(GetPrivateProfileString("AtomSDK", "BaudRate", "", temp, 50, filename_));
                // The number is cast back to E_SDKBaud only after it has been checked against the
                // range B_9600..B_921600, with the default as fallback.
                g_BaudRate = (E_SDKBaud)uUtility.CheckInt32Range(uINI.FormatReturnedString(temp, tempActual), "Atom SDK: Baud Rate",
                    (int)E_SDKBaud.B_9600, (int)E_SDKBaud.B_921600, (int)BAUD_RATE_DEFAULT, true, true);

                tempActual = Convert.ToInt32(GetPrivateProfileString("AtomSDK", "WindowTop", "", temp, 50, filename_));
                // The upper limit is the primary screen height minus 100, so at least 100 pixels
                // of the window stay on screen.
                g_WindowTop = uUtility.CheckInt32Range(uINI.FormatReturnedString(temp, tempActual), "Atom SDK: Top", 0, (Screen.PrimaryScreen.Bounds.Height - 100), 0, false, true);
                tempActual = Convert.ToInt32(GetPrivateProfileString("AtomSDK", "WindowLeft", "", temp, 50, filename_));
                g_WindowLeft = uUtility.CheckInt32Range(uINI.FormatReturnedString(temp, tempActual), "Atom SDK: Left", 0, (Screen.PrimaryScreen.Bounds.Width - 100), 0, false, true);
            }
            catch (Exception exc)
            {
                pException.ProcessException(exc, true);
            }
        }

        #endregion
    }
}
