/*
 * Drives up to eight output relays for three test modes, keeping a separate group of static
 * settings, cached relay states and setup form for each mode. Callers pick a mode with E_TestType,
 * and each method maps it to that mode's configured E_DeviceType and hands off to the matching
 * driver object. WriteRelay and WriteAllRelays first make sure the device is initialized, offering
 * to initialize it. On success they update the cached states and refresh any open form; on failure
 * they stop a running test and may warn once. ProcessRelays is called repeatedly during a test and
 * switches relays by elapsed time. The INI methods save and load each mode's settings, and the
 * SetIni setters push values into both the fields and any loaded form.
 */
using System;
using System.Text;

using Ixromex.nvRelay;
using Ixromex.npMsgBox;
using Ixromex.npException;
using Ixromex.nuUtility;
using Ixromex.nuINI;
using Ixromex.nuSeq;
using Ixromex.npTmcUi;
using Ixromex.npLitUi;
using Ixromex.npLicense;
using System.Windows.Forms;
using MccDaq;

namespace Ixromex.npRelay
{
    /// <summary>
    /// Static holder for all relay state, so every field below is shared by the whole program and
    /// by all three setup forms. Each mode's fields form a group with the same suffix (_Seq, _Tmc,
    /// _Lit), and the methods switch on E_TestType to pick the group. Adding a mode means adding a
    /// field group and a case in each of those switches.
    /// </summary>
    static class pRelay
    {
        #region  ' ENUMS -----------------------------------------------------------------------------------

        /// <summary>
        /// These numeric values are stored in the INI files as RelayType. SetIni_RelayType also
        /// writes them straight into the relay type combo box index, so they must stay dense from 0
        /// and in the combo's order. The load methods accept only mcSs88 (0) through mcUsbSsr08
        /// (4), so a device added after mcUsbSsr08 would be rejected on load unless that range is
        /// widened.
        /// </summary>
        public enum E_DeviceType : int
        {
            mcSs88 = 0,
            ni9485 = 1,
            mcDio24 = 2,                // PCIe-Dio series
            pcieAC5 = 3,                // PCIe-AC5 series
            mcUsbSsr08 = 4              // USB-SSR08
        };

        /// <summary>
        /// Selects which of the three parallel groups of settings, cached states and forms a call
        /// works on. Every switch on this type has a case for all three values except the two in
        /// ProcessRelays, which handle only seq and tmc.
        /// </summary>
        public enum E_TestType : int
        {
            seq = 0,
            tmc = 1,
            lit = 2,
        }

        #endregion


        #region  ' CONSTS/ENUMS -----------------------------------------------------------------------------------

        /// <summary>
        /// Size of every per-relay array here. The SetIni_EnableRelay, SetIni_RelayOnTime and
        /// SetIni_RelayOffTime switches name the form controls 0 through 7 one by one. Raising this
        /// value therefore needs matching cases there, or the extra relays will update the fields
        /// but not the form.
        /// </summary>
        public const int MAX_RELAYS = 8;
        public const int RELAY_FREQ_MAX = 30;

        /// <summary>
        /// Fallbacks handed to uUtility.CheckBoolean by the load methods for the enable-all flag
        /// and for each relay's enable flag.
        /// </summary>
        const bool ENABLE_ALL_RELAYS_DEFAULT = false;

        const bool ENABLE_RELAY_DEFAULT = false;
        /// <summary>
        /// Fallback the load methods pass to the RelayType range check. Until a load method runs,
        /// the g_RelayType fields hold their initial mcSs88 instead.
        /// </summary>
        const E_DeviceType RELAY_TYPE_DEFAULT = E_DeviceType.pcieAC5;
        /// <summary>
        /// Relay on and off times are in seconds, because ProcessRelays divides its millisecond
        /// elapsed time by 1000 before comparing. Loaded times are checked against 0 to 3600 s.
        /// With both times at the default 0, a relay never switches on: that needs elapsed &gt;= on
        /// and elapsed &lt; off at the same time.
        /// </summary>
        const double ACTIVATE_DEACTIVATE_TIME_MIN = 0;
        const double ACTIVATE_DEACTIVATE_TIME_MAX = 3600;       // 1 hour max
        const double ACTIVATE_DEACTIVATE_TIME_DEFAULT = 0;

        #endregion


        #region  ' MEMBER VARIABLES -----------------------------------------------------------------------------------

        /// <summary>
        /// Sequence-mode settings: the device type, an enable flag and an on/off time in seconds
        /// for each relay, and the saved window position. The _Lit and _Tmc groups below have the
        /// same layout and are treated the same way by every method.
        /// </summary>
        public static E_DeviceType g_RelayType_Seq = E_DeviceType.mcSs88;
        public static bool g_EnableAllRelays_Seq = ENABLE_ALL_RELAYS_DEFAULT;
        public static bool[] g_EnableRelay_Seq = new bool[MAX_RELAYS];
        public static double[] g_RelayOnTime_Seq = new double[MAX_RELAYS];
        public static double[] g_RelayOffTime_Seq = new double[MAX_RELAYS];
        public static int g_WindowTop_Seq = 0;
        public static int g_WindowLeft_Seq = 0;

        /// <summary>
        /// Lock-in thermography group, with the same layout and rules as the sequence group.
        /// </summary>
        public static E_DeviceType g_RelayType_Lit = E_DeviceType.mcSs88;
        public static bool g_EnableAllRelays_Lit = ENABLE_ALL_RELAYS_DEFAULT;
        public static bool[] g_EnableRelay_Lit = new bool[MAX_RELAYS];
        public static double[] g_RelayOnTime_Lit = new double[MAX_RELAYS];
        public static double[] g_RelayOffTime_Lit = new double[MAX_RELAYS];
        public static int g_WindowTop_Lit = 0;
        public static int g_WindowLeft_Lit = 0;

        /// <summary>
        /// Thermal model comparison group, with the same layout and rules as the sequence group.
        /// </summary>
        public static E_DeviceType g_RelayType_Tmc = E_DeviceType.mcSs88;
        public static bool g_EnableAllRelays_Tmc = ENABLE_ALL_RELAYS_DEFAULT;
        public static bool[] g_EnableRelay_Tmc = new bool[MAX_RELAYS];
        public static double[] g_RelayOnTime_Tmc = new double[MAX_RELAYS];
        public static double[] g_RelayOffTime_Tmc = new double[MAX_RELAYS];
        public static int g_WindowTop_Tmc = 0;
        public static int g_WindowLeft_Tmc = 0;

        /// <summary>
        /// One setup form and one loaded flag per mode. This class only reads the g_FLoaded flags
        /// and only touches a form when its flag is true. If a flag stayed true after its form was
        /// disposed, Showform and the setters would act on the disposed form, and the exception
        /// would reach pException.
        /// </summary>
        public static vRelay g_FormSeq = null;
        public static bool g_FLoadedSeq = false;

        public static vRelay g_FormLit = null;
        public static bool g_FLoadedLit = false;

        public static vRelay g_FormTmc = null;
        public static bool g_FLoadedTmc = false;

        /// <summary>
        /// Per-device-family initialized flags, read by IsDeviceInitialized, the write methods and
        /// SetIni_RelayType. This class clears a flag after the driver reports a failed write, so
        /// the next write goes back through the initialization prompt. The NI 9485 counts as ready
        /// only when both the 9171 and 9485 flags are set.
        /// </summary>
        public static bool g_InitializedSs88 = false;
        public static bool g_InitializedDio24 = false;
        public static bool g_InitializedSsr08 = false;

        public static bool g_Initialized9171 = false;
        public static bool g_Initialized9485 = false;
        public static bool g_InitializedPcieAc5 = false;

        /// <summary>
        /// One-shot switch for the write failure messages. WriteRelay and WriteAllRelays show their
        /// message only while it is true and reset it to false as they do so. Repeated failures in
        /// a timed loop therefore produce at most one message until the flag is set true again.
        /// </summary>
        public static bool g_ShowWriteRelayErrMsg = false;

        /// <summary>
        /// Last state confirmed by the driver for each relay, where true means on. ProcessRelays
        /// compares against these so that it writes only on a change. The forms' SetRelayState and
        /// SetAllRelaysStates run after the values are updated. They change only after a successful
        /// write, so a failed write keeps the previous value.
        /// </summary>
        public static bool[] g_RelayState_Seq = new bool[MAX_RELAYS];
        public static bool[] g_RelayState_Tmc = new bool[MAX_RELAYS];
        public static bool[] g_RelayState_Lit = new bool[MAX_RELAYS];

        /// <summary>
        /// Driver objects created by InitializeSelectedDevice. The three MCC device types (mcSs88,
        /// mcDio24, mcUsbSsr08) share p_MccDaq, and each initialization replaces it with a fresh
        /// instance. Both start out null, and the write methods guard on the initialized flags
        /// rather than on null before calling through them.
        /// </summary>
        private static clsMccDaq p_MccDaq = null;
        private static clsPCIeAC5 p_PCIeAC5 = null;

        /// <summary>
        /// Win32 INI file API used by the save and load methods. GetPrivateProfileString copies at
        /// most Size - 1 characters into RetVal and returns how many it copied, or the default text
        /// when the key is absent.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string Section, string Key, string Default, System.Text.StringBuilder RetVal, int Size, string FilePath );
        [System.Runtime.InteropServices.DllImport("kernel32")]
        private static extern int WritePrivateProfileString(string section, string key, string val, string filePath);
        /// <summary>
        /// High-resolution counter. ProcessRelays reads the current count here and divides by a
        /// frequency that the sequence and TMC code keep alongside their start counts.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("Kernel32.dll")]
        private static extern bool QueryPerformanceCounter(out long lpPerformanceCount);
        [System.Runtime.InteropServices.DllImport("Kernel32.dll")]
        private static extern bool QueryPerformanceFrequency(out long lpFrequency);

        #endregion


        #region  ' CONTROL METHODS -----------------------------------------------------------------------------------

        /// <summary>
        /// Opens the relay setup form for one mode, or brings it forward if it is already open.
        /// Each mode has its own vRelay instance, built with the test type and given its own title.
        /// Exceptions are passed to pException.ProcessException rather than to the caller.
        /// </summary>
        public static void Showform(pRelay.E_TestType testType_, Form owner_)
        {
            try
            {
                switch (testType_)
                {
                    case E_TestType.seq:
                        // When the form isn't loaded, an existing live instance is reused and a
                        // disposed or absent one is replaced. The null test comes first so that
                        // IsDisposed is never read through a null reference.
                        if (!g_FLoadedSeq)
                        {
                            if ((g_FormSeq == null))
                            {
                                g_FormSeq = new vRelay(testType_);
                            }
                            if (g_FormSeq.IsDisposed)
                            {
                                g_FormSeq = new vRelay(testType_);
                            }

                            // Showing with owner_ makes this an owned window of the caller's form.
                            // The title is set on the instance that was just shown.
                            g_FormSeq.Show(owner_);
                            g_FormSeq.Text = "Relay Setup for Image Sequences";
                        }
                        else
                        {
                            // Already loaded: restore the window from a minimized or maximized
                            // state and focus it, rather than opening a second copy.
                            g_FormSeq.WindowState = FormWindowState.Normal;
                            g_FormSeq.Activate();
                        }
                        break;

                    case E_TestType.tmc:
                        // Same create-or-reuse steps as the sequence case, applied to the thermal
                        // model comparison form and its flag.
                        if (!g_FLoadedTmc)
                        {
                            if ((g_FormTmc == null))
                            {
                                g_FormTmc = new vRelay(testType_);
                            }
                            if (g_FormTmc.IsDisposed)
                            {
                                g_FormTmc = new vRelay(testType_);
                            }

                            g_FormTmc.Show(owner_);
                            g_FormTmc.Text = "Relay Setup for Thermal Model Comparison";
                        }
                        else
                        {
                            g_FormTmc.WindowState = FormWindowState.Normal;
                            g_FormTmc.Activate();
                        }
                        break;

                    case E_TestType.lit:
                        // Same create-or-reuse steps as the sequence case, applied to the lock-in
                        // thermography form and its flag.
                        if (!g_FLoadedLit)
                        {
                            if ((g_FormLit == null))
                            {
                                g_FormLit = new vRelay(testType_);
                            }
                            if (g_FormLit.IsDisposed)
                            {
                                g_FormLit = new vRelay(testType_);
                            }

                            g_FormLit.Show(owner_);
                            g_FormLit.Text = "Relay Setup for Lock-in Thermography";
                        }
                        else
                        {
                            g_FormLit.WindowState = FormWindowState.Normal;
                            g_FormLit.Activate();
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Creates and initializes the driver object for the device type configured for the given
        /// mode. Each device has its own try, so a driver failure shows a device-specific message
        /// and the method returns normally. Callers learn whether it worked by calling
        /// IsDeviceInitialized afterwards, as WriteRelay and WriteAllRelays do.
        /// </summary>
        public static void InitializeSelectedDevice(E_TestType testType_)
        {
            // Used as-is if testType_ matches no case below.
            E_DeviceType relayType = E_DeviceType.mcSs88;

            try
            {
                switch (testType_)
                {
                    case pRelay.E_TestType.seq:
                        // The same mode-to-device mapping is repeated in IsDeviceInitialized,
                        // WriteRelay and WriteAllRelays, so a new mode needs a case in each.
                        relayType = g_RelayType_Seq;
                        break;
                    case pRelay.E_TestType.tmc:
                        relayType = g_RelayType_Tmc;
                        break;
                    case pRelay.E_TestType.lit:
                        relayType = g_RelayType_Lit;
                        break;
                }

                switch (relayType)
                {
                    case E_DeviceType.mcSs88:   // USB Switch & Sense 8/8
                        // USB Switch & Sense 8/8, PCIe-DIO24 and USB-SSR08 all go through the same
                        // clsMccDaq.InitDevices_UL call, and only the failure text differs. Any
                        // exception here, not just a missing driver, produces the
                        // drivers-not-installed message.
                        try
                        {
                            p_MccDaq = new clsMccDaq();
                            p_MccDaq.InitDevices_UL();
                        }
                        catch
                        {
                            uUtility.ShowExclamMessage("The USB Switch & Sense 8/8 drivers are not installed.", "", "Initialize USB Switch & Sense 8/8", true);
                        }
                        break;

                    // The 9485 is not initialized at all. The user is only told that it is
                    // unsupported, and its flags are left as they were.
                    case E_DeviceType.ni9485:   //NI 9485
                        try
                        {
                            uUtility.ShowInfoMessage("The National Instruments 9485 solid-state relay module is no longer supported due to excessive leakage current in solid state relays.", "Initialize USB 9485");
                        }
                        catch
                        {
                            uUtility.ShowExclamMessage("The USB 9485 drivers are not installed.", "", "Initialize USB 9485", true);
                        }
                        break;

                    case E_DeviceType.mcDio24:  ///PCIe-Dio24
                        try
                        {
                            p_MccDaq = new clsMccDaq();
                            p_MccDaq.InitDevices_UL();
                        }
                        catch
                        {
                            uUtility.ShowExclamMessage("The PCIe DIO24 drivers are not installed.", "", "Initialize PCIe DIO24", true);
                        }
                        break;

                    // PCIe-AC5 has its own driver class. It is also the device type the load
                    // methods fall back to when a stored RelayType is rejected.
                    case E_DeviceType.pcieAC5:
                        try
                        {
                            p_PCIeAC5 = new clsPCIeAC5();
                            p_PCIeAC5.InitDevice();
                        }
                        catch
                        {
                            uUtility.ShowExclamMessage("The PCIe-AC5 drivers are not installed.", "", "Initialize PCIe-AC5", true);
                        }
                        break;

                    case E_DeviceType.mcUsbSsr08:   //USB-SSR08
                        try
                        {
                            p_MccDaq =  new clsMccDaq();
                            p_MccDaq.InitDevices_UL();
                        }
                        catch
                        {
                            uUtility.ShowExclamMessage("The USB-SSR08 drivers are not installed.", "", "Initialize USB-SSR08", true);
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Reports whether the device configured for the mode has its initialized flag set. It
        /// returns false on the first missing flag and true otherwise. A device value that matches
        /// no case also gets true, since nothing in the switch rejects it. An exception is reported
        /// and gives false.
        /// </summary>
        public static bool IsDeviceInitialized(E_TestType testType_)
        {
            E_DeviceType relayType = E_DeviceType.mcSs88;

            try
            {
                switch (testType_)
                {
                    case pRelay.E_TestType.seq:
                        relayType = g_RelayType_Seq;
                        break;
                    case pRelay.E_TestType.tmc:
                        relayType = g_RelayType_Tmc;
                        break;
                    case pRelay.E_TestType.lit:
                        relayType = g_RelayType_Lit;
                        break;
                }

                switch (relayType)
                {
                    case E_DeviceType.mcSs88:   //USB Switch & Sense 8/8
                        if (!g_InitializedSs88)
                        {
                            return false;
                        }
                        break;
                    case E_DeviceType.ni9485:
                        // The NI 9485 needs both the 9171 flag and the 9485 flag, so either one
                        // being clear fails the check.
                        if (!g_Initialized9171 || !g_Initialized9485)
                        {
                            return false;
                        }
                        break;
                    case E_DeviceType.mcDio24:  //PCIe-Dio24
                        if (!g_InitializedDio24)
                        {
                            return false;
                        }
                        break;
                    case E_DeviceType.pcieAC5:
                        if (!g_InitializedPcieAc5)
                        {
                            return false;
                        }
                        break;
                    case pRelay.E_DeviceType.mcUsbSsr08:
                        if (!g_InitializedSsr08)
                        {
                            return false;
                        }
                        break;
                }

                return true;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
                return false;
            }
        }

        /// <summary>
        /// Called repeatedly while a test runs. It turns each enabled relay on once elapsed time
        /// reaches its on time, and off once elapsed time reaches its off time. Elapsed time comes
        /// from the counter, the start count and the frequency kept by the sequence code or the TMC
        /// form. For lit, neither switch has a case, so the call reads the counter and writes
        /// nothing.
        /// </summary>
        public static void ProcessRelays(E_TestType testType_)
        {
            long inEnd = 0L;
            double elapsedTime = 0;
            int i = 0;
            long startCount = 0L;

            try
            {
                //obtain current counts
                QueryPerformanceCounter(out inEnd);

                // Elapsed milliseconds = 1000 × (now − start) / counts per second. For example,
                // with a frequency of 10,000,000 and 25,000,000 counts since the start,
                // elapsedTime is 2500 ms, which the loop compares as 2.5 s.
                switch (testType_)
                {
                    case E_TestType.seq:
                        //obtain starting counts
                        startCount = uSeq.g_StartCount;
                        // The numerator is a double, so a frequency of zero gives Infinity or NaN
                        // instead of a DivideByZeroException. An infinite elapsed time fails every
                        // on test and meets every off test.
                        elapsedTime = (1000.0 * (inEnd - startCount)) / uSeq.g_CountFreq_;
                        break;

                    case E_TestType.tmc:
                        //obtain starting counts
                        startCount = pTmcUi.g_Form.Ip_TestStartCounts;
                        // Both values are read through pTmcUi.g_Form, so that form must exist when
                        // a TMC test calls this; a null form throws and lands in the catch.
                        elapsedTime = (1000.0 * (inEnd - startCount)) / pTmcUi.g_Form.Ip_TestCountFreq;
                        break;
                }

                // Each relay is checked on its own on every call. A write happens only when the
                // cached state has to change, so relays already in the right state cost only the
                // comparisons.
                for (i = 0; i < MAX_RELAYS; i++)
                {
                    switch (testType_)
                    {
                        case pRelay.E_TestType.seq:
                            // Turn on when the relay is enabled, on <= t < off, and not already
                            // on. Example: on at 2 s, off at 5 s. At t = 3.1 s with the relay off,
                            // it is switched on; from t = 5 s the off test below matches instead.
                            // If off <= on the window is empty and the relay is never turned on
                            // here.
                            if (g_EnableRelay_Seq[i] &&
                                ((elapsedTime) / 1000 >= g_RelayOnTime_Seq[i]) &&
                                ((elapsedTime) / 1000 < g_RelayOffTime_Seq[i]) &&
                                !g_RelayState_Seq[i])
                            {
                                // A failed write leaves g_RelayState_Seq[i] false, so the next
                                // call tries again. WriteRelay may also stop the running test or
                                // recording when the write fails.
                                WriteRelay(testType_, i, true);        // true = on, false = off
                            }

                            //if current time indicates turn off, check if relay is on
                            if (g_EnableRelay_Seq[i] &&
                                ((elapsedTime) / 1000 >= g_RelayOffTime_Seq[i]) &&
                                g_RelayState_Seq[i])
                            {
                                // Reached when t >= off and the relay is on. Because the on test
                                // requires t < off, at most one of the two writes happens for a
                                // relay in a single call.
                                WriteRelay(testType_, i, false);       // true = on, false = off
                            }
                            break;

                        case pRelay.E_TestType.tmc:
                            // Same schedule and rules as the sequence case, using the TMC enable
                            // flags, times and cached states.
                            if (g_EnableRelay_Tmc[i] &&
                                ((elapsedTime) / 1000 >= g_RelayOnTime_Tmc[i]) &&
                                ((elapsedTime) / 1000 < g_RelayOffTime_Tmc[i]) &&
                                !g_RelayState_Tmc[i])
                            {
                                // if relay isn't already turned on, turn relay state = on
                                WriteRelay(testType_, i, true);        // true = on, false = off
                            }

                            //if current time indicates turn off, check if relay is on
                            if (g_EnableRelay_Tmc[i]
                                 && ((elapsedTime) / 1000 >= g_RelayOffTime_Tmc[i]) && g_RelayState_Tmc[i])
                            {
                                WriteRelay(testType_, i, false);       // true = on, false = off
                            }
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Sets one relay on or off on the mode's device and returns true only when the driver call
        /// reports success. The steps are: licence check, initialization check with an offer to
        /// initialize, device dispatch, then either cache and refresh on success or stop the test
        /// and warn on failure. On success, an index_ outside 0 to 7 throws when the cache array is
        /// written, and the catch returns false.
        /// </summary>
        public static bool WriteRelay(E_TestType testType_, int index_, bool state_)
        {
            // isErr holds the driver's return value, and true is treated as a successful write
            // from here on. It starts false, so any path that skips a driver call ends in the
            // failure branch.
            bool isErr = false;
            E_DeviceType relayType = E_DeviceType.mcSs88;

            try
            {
                // Without the relay licence the call returns false quietly: no message, no state
                // change, and no test is stopped.
                if (!pLicense.g_Relays)
                {
                    return false;
                }

                //device must first be initialized
                if (!IsDeviceInitialized(testType_))
                {
                    // A result of 0 from the box is taken as OK: the device is initialized, then
                    // checked again, and the call fails with a message if it still isn't ready.
                    // Any other result returns false without touching the relays. ProcessRelays
                    // calls this method, so the prompt can appear in the middle of a running test.
                    if ((int)pMsgBox.ShowformInvoke("The relay device has not been initialized. \r\n" +
                            "\n" +
                            "Make sure the relay device is securely connected to the computer and then click OK to initialize the selected relay device", "Set Relay State", pMsgBox.E_Buttons.okCancel, pMsgBox.E_AlertType.exclamation,
                        pMsgBox.E_Default.button1, false, pMsgBox.E_DoNoShowType.deleteAllReg) == 0)
                    {
                        InitializeSelectedDevice(testType_);
                        if (!IsDeviceInitialized(testType_))
                        {
                            uUtility.ShowExclamMessage("The relay device could not be initialized.", "", "Set Relay State", true);
                            return false;
                        }
                    }
                    else
                    {
                        //if initialized is cancelled, return false
                        return false;
                    }
                }

                // Looked up after the initialization step. Nothing above changes the configured
                // type, so this picks the same device that IsDeviceInitialized checked.
                switch (testType_)
                {
                    case pRelay.E_TestType.seq:
                        relayType = g_RelayType_Seq;
                        break;
                    case pRelay.E_TestType.tmc:
                        relayType = g_RelayType_Tmc;
                        break;
                    case pRelay.E_TestType.lit:
                        relayType = g_RelayType_Lit;
                        break;
                }

                switch (relayType)
                {
                    case E_DeviceType.mcSs88:   //USB Switch & Sense 8/8
                        // The flag is checked again before the driver call. A false result from
                        // the driver clears the flag, so the next write goes back through the
                        // initialization prompt.
                        if (g_InitializedSs88)
                        {
                            isErr = p_MccDaq.WriteRelay_ss88(index_, state_);
                            if (!isErr)
                            {
                                g_InitializedSs88 = false;
                            }
                        }
                        else
                        {
                            uUtility.ShowInfoMessage("The USB Switch & Sense 8/8 mechanical relay module has not been initialized.", "Write USB Switch & Sense 8/8 Relay");
                        }
                        break;

                    case E_DeviceType.ni9485:   //NI 9485
                        // No driver call is made for the 9485. The user is told the module is
                        // unsupported, isErr stays false, both flags are cleared, and the method
                        // continues into the failure branch.
                        if (g_Initialized9171 && g_Initialized9485)
                        {
                            uUtility.ShowInfoMessage("The National Instruments 9485 solid-state relay module is no longer supported due to excessive leakage current in solid state relays.", "Write USB 9485 Relay");

                            if (!isErr)
                            {
                                g_Initialized9171 = false;
                                g_Initialized9485 = false;
                            }
                        }
                        else
                        {
                            uUtility.ShowInfoMessage("The 9485 USB has not been initialized.", "Write USB 9485 Relay");
                        }
                        break;

                    case E_DeviceType.mcDio24:  //PCIe-Dio24
                        if (g_InitializedDio24)
                        {
                            isErr = p_MccDaq.WriteRelay_dio24(index_, state_);
                            if (!isErr)
                            {
                                g_InitializedDio24 = false;
                            }
                        }
                        else
                        {
                            uUtility.ShowInfoMessage("The PCIe DIO24 has not been initialized.", "Write PCIe DIO24 Relay");
                        }
                        break;

                    case E_DeviceType.pcieAC5:  //PCIe-AC5
                        if (g_InitializedPcieAc5)
                        {
                            // PCIe-AC5 writes go through p_PCIeAC5, which exists only after
                            // InitializeSelectedDevice has run for this device type.
                            isErr = p_PCIeAC5.WriteRelay(index_, state_);
                            if (!isErr)
                            {
                                g_InitializedPcieAc5 = false;
                            }
                        }
                        else
                        {
                            uUtility.ShowInfoMessage("The PCIe-AC5 has not been initialized.", "Write PCIe-AC5 Relay");
                        }
                        break;

                    case E_DeviceType.mcUsbSsr08: //USB-SSR08
                        if (g_InitializedSsr08)
                        {
                            isErr = p_MccDaq.WriteRelay_ssr08(index_, state_);
                            if (!isErr)
                            {
                                g_InitializedSsr08 = false;
                            }
                        }
                        else
                        {
                            uUtility.ShowInfoMessage("The USB-SSR08 has not been initialized.", "Write USB-SSR08 Relay");
                        }
                        break;
                }

                // Success: cache the new state for this relay and, if the mode's form is loaded,
                // let it redraw that one relay. The cache is written only after the driver
                // confirms, here and in WriteAllRelays.
                if (isErr)
                {
                    //set global variable
                    switch (testType_)
                    {
                        case pRelay.E_TestType.seq:
                            g_RelayState_Seq[index_] = state_;
                            if (g_FLoadedSeq)
                            {
                                g_FormSeq.SetRelayState(index_);
                            }
                            break;
                        case pRelay.E_TestType.tmc:
                            g_RelayState_Tmc[index_] = state_;
                            if (g_FLoadedTmc)
                            {
                                g_FormTmc.SetRelayState(index_);
                            }
                            break;
                        case pRelay.E_TestType.lit:
                            g_RelayState_Lit[index_] = state_;
                            if (g_FLoadedLit)
                            {
                                g_FormLit.SetRelayState(index_);
                            }
                            break;
                    }
                    return true;
                }
                else
                {
                    //if test is in progress, end test
                    if (pTmcUi.g_FLoaded && pTmcUi.g_TestInProgress)
                    {
                        // Failure: the if/else chain stops only the first matching activity, in
                        // the order TMC test, then lock-in test, then sequence recording. This
                        // order holds no matter which mode testType_ names.
                        pTmcUi.g_Form.EndTest();
                    }
                    else if (pLitUi.g_FLoaded && pLitUi.g_TestInProgress)
                    {
                        pLitUi.g_Form.EndTest(false);
                    }
                    else if (uSeq.g_IsRecording)
                    {
                        uSeq.Set_SeqButton(uSeq.E_SeqButton.record, false);
                    }

                    //show error message
                    //-----------------------------------------------------
                    if (g_ShowWriteRelayErrMsg)
                    {
                        // Cleared before the message is shown, so a failure loop warns once. Later
                        // failures stay silent until the flag is set true again.
                        g_ShowWriteRelayErrMsg = false;
                        if (state_)
                        {
                            // The relay number in the message is index_ itself, counting from 0.
                            uUtility.ShowExclamMessage("Relay " + (index_).ToString() + " could not be activated.", "\r\n" +
                                "\n" +
                                "Press the Initialize Devices button in the Relay Setup window to detect and initialize relay devices.", "Activate Relay", true);
                        }
                        else
                        {
                            uUtility.ShowExclamMessage("Relay " + (index_).ToString() + " could not be de-activated.", "\r\n" +
                                "\n" + "Press the Initialize Devices button in the Relay Setup window to detect and initialize relay devices.", "De-activate Relay", true);
                        }
                    }
                    // Returned after any stop and message, so callers such as ProcessRelays see a
                    // plain false and retry on their next pass.
                    return false;
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
                return false;
            }
        }

        /// <summary>
        /// Sets every relay to state_ with a single driver call, or only the enabled ones when
        /// enabledOnly_ is true; testType_ and enabledOnly_ are passed to the driver. Licence,
        /// initialization, dispatch and failure handling follow WriteRelay step for step.
        /// </summary>
        public static bool WriteAllRelays(E_TestType testType_, bool state_, bool enabledOnly_)
        {
            // As in WriteRelay, isErr holds the driver result with true meaning success, and it
            // stays false on any path that makes no driver call.
            bool isErr = false;
            E_DeviceType relayType = E_DeviceType.mcSs88;
            int i = 0;

            try
            {
                if (!pLicense.g_Relays)
                {
                    return false;
                }

                //device must first be initialized
                if (!IsDeviceInitialized(testType_))
                {
                    // Same initialization prompt as WriteRelay: a result of 0 initializes and
                    // re-checks, and anything else returns false.
                    if ((int)pMsgBox.ShowformInvoke("The relay device has not been initialized. \r\n" +
                            "\n" +
                            "Make sure the relay device is securely connected to the computer and then click OK to initialize the selected relay device", "Set All Relays States", pMsgBox.E_Buttons.okCancel, pMsgBox.E_AlertType.exclamation,
                        pMsgBox.E_Default.button1, false, pMsgBox.E_DoNoShowType.deleteAllReg) == 0)
                    {
                        InitializeSelectedDevice(testType_);
                        if (!IsDeviceInitialized(testType_))
                        {
                            uUtility.ShowExclamMessage("The relay device could not be initialized.", "", "Set All Relays States", true);
                            return false;
                        }
                    }
                    else
                    {
                        //if initialized is cancelled, return false
                        return false;
                    }
                }

                switch (testType_)
                {
                    case pRelay.E_TestType.seq:
                        relayType = g_RelayType_Seq;
                        break;
                    case pRelay.E_TestType.tmc:
                        relayType = g_RelayType_Tmc;
                        break;
                    case pRelay.E_TestType.lit:
                        relayType = g_RelayType_Lit;
                        break;
                }

                switch (relayType)
                {
                    case E_DeviceType.mcSs88:    //USB Switch & Sense 8/8
                        if (g_InitializedSs88)
                        {
                            // One call covers the whole board. A false result clears the device
                            // flag so the next write prompts for initialization.
                            isErr = p_MccDaq.WriteAllRelays_ss88(testType_, state_, enabledOnly_);
                            if (!isErr)
                            {
                                g_InitializedSs88 = false;
                            }
                        }
                        else
                        {
                            uUtility.ShowInfoMessage("The USB Switch & Sense 8/8 has not been initialized.", "Write All USB Switch & Sense 8/8 Relays");
                        }
                        break;

                    case E_DeviceType.ni9485:   //NI 9485
                        if (g_Initialized9171 && g_Initialized9485)
                        {
                            // As in WriteRelay, the 9485 makes no driver call. Both flags are
                            // cleared and the failure branch runs.
                            uUtility.ShowInfoMessage("The National Instruments 9485 solid-state relay module is no longer supported due to excessive leakage current in solid state relays.", "Write All USB 9485 Relays");

                            if (!isErr)
                            {
                                g_Initialized9171 = false;
                                g_Initialized9485 = false;
                            }
                        }
                        else
                        {
                            uUtility.ShowInfoMessage("The USB 9485 has not been initialized.", "Write All USB 9485 Relays");
                        }
                        break;

                    case E_DeviceType.mcDio24:  //Dio24
                        if (g_InitializedDio24)
                        {
                            isErr = p_MccDaq.WriteAllRelays_dio24(testType_, state_, enabledOnly_);
                            if (!isErr)
                            {
                                g_InitializedDio24 = false;
                            }
                        }
                        else
                        {
                            uUtility.ShowInfoMessage("The PCIe DIO24 has not been initialized.", "Write All PCIe DIO24 Relays");
                        }
                        break;

                    case E_DeviceType.pcieAC5:  //PCIe-AC5
                        if (g_InitializedPcieAc5)
                        {
                            isErr = p_PCIeAC5.WriteAllRelays(testType_, state_, enabledOnly_);
                            if (!isErr)
                            {
                                g_InitializedPcieAc5 = false;
                            }
                        }
                        else
                        {
                            uUtility.ShowInfoMessage("The PCIe-AC5 has not been initialized.", "Write All PCIe-AC5 Relays");
                        }
                        break;
                        
                    case E_DeviceType.mcUsbSsr08: //USB-SSR08
                        if (g_InitializedSsr08)
                        {
                            isErr = p_MccDaq.WriteAllRelays_ssr08(testType_, state_, enabledOnly_);
                            if (!isErr)
                            {
                                g_InitializedSsr08 = false;
                            }
                        }
                        else
                        {
                            uUtility.ShowInfoMessage("The USB-SSR08 has not been initialized.", "Write All USB-SSR08 Relays");
                        }
                        break;
                }

                // On success the cached states are overwritten only when enabledOnly_ is false.
                // With enabledOnly_ true the cache keeps its old values, though the form's
                // SetAllRelaysStates is still called.
                if (isErr)
                {
                    // Example: WriteAllRelays(seq, false, false) sets all eight g_RelayState_Seq
                    // entries to false. ProcessRelays will then switch on again any enabled relay
                    // whose on window is current.
                    for (i = 0; i < MAX_RELAYS; i++)
                    {
                        switch (testType_)
                        {
                            case pRelay.E_TestType.seq:
                                if (!enabledOnly_)
                                {
                                    g_RelayState_Seq[i] = state_;
                                }
                                break;
                            case pRelay.E_TestType.tmc:
                                if (!enabledOnly_)
                                {
                                    g_RelayState_Tmc[i] = state_;
                                }
                                break;
                            case pRelay.E_TestType.lit:
                                if (!enabledOnly_)
                                {
                                    g_RelayState_Lit[i] = state_;
                                }
                                break;
                        }
                    }

                    // The form redraws all relays once, after the cache loop has finished.
                    switch (testType_)
                    {
                        case pRelay.E_TestType.seq:
                            if (g_FLoadedSeq)
                            {
                                g_FormSeq.SetAllRelaysStates();
                            }
                            break;
                        case pRelay.E_TestType.tmc:
                            if (g_FLoadedTmc)
                            {
                                g_FormTmc.SetAllRelaysStates();
                            }
                            break;
                        case pRelay.E_TestType.lit:
                            if (g_FLoadedLit)
                            {
                                g_FormLit.SetAllRelaysStates();
                            }
                            break;
                    }

                    return true;
                }
                else
                {
                    //if test is in progress, end test
                    if (pTmcUi.g_FLoaded && pTmcUi.g_TestInProgress)
                    {
                        // Failure handling matches WriteRelay: the first of a TMC test, a lock-in
                        // test or a sequence recording that is active is stopped.
                        pTmcUi.g_Form.EndTest();
                    }
                    else if (pLitUi.g_FLoaded && pLitUi.g_TestInProgress)
                    {
                        pLitUi.g_Form.EndTest(false);
                    }
                    else if (uSeq.g_IsRecording)
                    {
                        uSeq.Set_SeqButton(uSeq.E_SeqButton.record, false);
                    }

                    // Same one-shot message rule as WriteRelay, without a relay number.
                    if (g_ShowWriteRelayErrMsg)
                    {
                        g_ShowWriteRelayErrMsg = false;
                        if (state_)
                        {
                            uUtility.ShowExclamMessage("All relays could not be activated.", "", "Activate All Relays", true);
                        }
                        else
                        {
                            uUtility.ShowExclamMessage("All relays could not be de-activated.", "", "De-activate All Relays", true);
                        }
                    }
                    return false;
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
                return false;
            }
        }

        #endregion


        #region " SET/GET METHODS -----------------------------------------------------------------------------------

        /// <summary>
        /// Re-applies a mode's current field values through the SetIni setters, so each field is
        /// written back with its own value. The effect is to copy every setting into the mode's
        /// form when it is loaded. SetIni_RelayType may also show a not-initialized message for the
        /// current device.
        /// </summary>
        public static void SetIni_vRelay(E_TestType testType_)
        {
            short i = 0;

            try
            {
                switch (testType_)
                {
                    case E_TestType.seq:
                        // The order is enable-all, device type, then each relay's enable flag, on
                        // time and off time.
                        SetIni_EnableAllRelays(testType_, g_EnableAllRelays_Seq);
                        SetIni_RelayType(testType_, g_RelayType_Seq);

                        // The short counter is widened to int for the setters, and it covers
                        // indices 0 to 7.
                        for (i = 0; i < MAX_RELAYS; i++)
                        {
                            SetIni_EnableRelay(testType_, i, g_EnableRelay_Seq[i]);
                            SetIni_RelayOnTime(testType_, i, g_RelayOnTime_Seq[i]);
                            SetIni_RelayOffTime(testType_, i, g_RelayOffTime_Seq[i]);
                        }
                        break;
                    case E_TestType.tmc:
                        SetIni_EnableAllRelays(testType_, g_EnableAllRelays_Tmc);
                        SetIni_RelayType(testType_, g_RelayType_Tmc);

                        for (i = 0; i < MAX_RELAYS; i++)
                        {
                            SetIni_EnableRelay(testType_, i, g_EnableRelay_Tmc[i]);
                            SetIni_RelayOnTime(testType_, i, g_RelayOnTime_Tmc[i]);
                            SetIni_RelayOffTime(testType_, i, g_RelayOffTime_Tmc[i]);
                        }
                        break;
                    case E_TestType.lit:
                        SetIni_EnableAllRelays(testType_, g_EnableAllRelays_Lit);
                        SetIni_RelayType(testType_, g_RelayType_Lit);

                        for (i = 0; i < MAX_RELAYS; i++)
                        {
                            SetIni_EnableRelay(testType_, i, g_EnableRelay_Lit[i]);
                            SetIni_RelayOnTime(testType_, i, g_RelayOnTime_Lit[i]);
                            SetIni_RelayOffTime(testType_, i, g_RelayOffTime_Lit[i]);
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Stores the mode's device type and, when the form is loaded, selects the combo entry
        /// whose index equals the enum value. A not-initialized warning for the chosen device is
        /// shown only when a form was updated, so loading settings with no form open stays silent.
        /// </summary>
        public static void SetIni_RelayType(E_TestType testType_, E_DeviceType relayType_)
        {
            bool isForm = false;

            try
            {
                switch (testType_)
                {
                    case E_TestType.seq:
                        g_RelayType_Seq = relayType_;
                        if (g_FLoadedSeq)
                        {
                            // Example: pcieAC5 selects combo index 3, so the combo items must list
                            // the devices in enum order.
                            g_FormSeq.IcboRelayType_SelectedIndex = (int)g_RelayType_Seq;
                            isForm = true;
                        }
                        break;
                    case E_TestType.tmc:
                        g_RelayType_Tmc = relayType_;
                        if (g_FLoadedTmc)
                        {
                            g_FormTmc.IcboRelayType_SelectedIndex = (int)(g_RelayType_Tmc);
                            isForm = true;
                        }
                        break;
                    case E_TestType.lit:
                        g_RelayType_Lit = relayType_;
                        if (g_FLoadedLit)
                        {
                            g_FormLit.IcboRelayType_SelectedIndex = (int)(g_RelayType_Lit);
                            isForm = true;
                        }
                        break;
                }

                // isForm limits the warning to calls that updated an open form. For ni9485 the
                // unsupported-module message is shown whenever either of its two flags is clear.
                if (isForm)
                {
                    switch (relayType_)
                    {
                        case E_DeviceType.mcSs88: //USB Switch & Sense 8/8
                            if (!g_InitializedSs88)
                            {
                                uUtility.ShowInfoMessage("The USB Switch & Sense 8/8 has not been initialized.", "Select USB Switch & Sense 8/8");
                            }
                            break;

                        case E_DeviceType.ni9485:   //NI 9485
                            if (!g_Initialized9171 || !g_Initialized9485)
                            {
                                uUtility.ShowInfoMessage("The National Instruments 9485 solid-state relay module is no longer supported due to excessive leakage current in solid state relays.", "Select USB 9485");
                            }
                            break;

                        case E_DeviceType.mcDio24:  //Dio24
                            if (!g_InitializedDio24)
                            {
                                uUtility.ShowInfoMessage("The PCIe DIO24 has not been initialized.", "Select PCIe DIO24");
                            }
                            break;

                        case E_DeviceType.pcieAC5:  //PCIe-AC5
                            if (!g_InitializedPcieAc5)
                            {
                                uUtility.ShowInfoMessage("The PCIe-AC5 has not been initialized.", "Select PCIe-AC5");
                            }
                            break;

                        case E_DeviceType.mcUsbSsr08:   //USB-SSR08
                            if (!g_InitializedSsr08)
                            {
                                uUtility.ShowInfoMessage("The USB-SSR08 has not been initialized.", "Select USB-SSR08");
                            }
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Stores the mode's enable-all flag and mirrors it to the form's checkbox when the form is
        /// loaded.
        /// </summary>
        public static void SetIni_EnableAllRelays(E_TestType testType_, bool newEnable_)
        {
            try
            {
                switch (testType_)
                {
                    case pRelay.E_TestType.seq:
                        g_EnableAllRelays_Seq = newEnable_;
                        if (g_FLoadedSeq)
                        {
                            g_FormSeq.IchkEnableAllRelays_Checked = g_EnableAllRelays_Seq;
                        }
                        break;
                    case pRelay.E_TestType.tmc:
                        g_EnableAllRelays_Tmc = newEnable_;
                        if (g_FLoadedTmc)
                        {
                            g_FormTmc.IchkEnableAllRelays_Checked = g_EnableAllRelays_Tmc;
                        }
                        break;
                    case pRelay.E_TestType.lit:
                        g_EnableAllRelays_Lit = newEnable_;
                        if (g_FLoadedLit)
                        {
                            g_FormLit.IchkEnableAllRelays_Checked = g_EnableAllRelays_Lit;
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        //enables or disables a relay
        public static void SetIni_EnableRelay(E_TestType testType_, int index_, bool checkedState_)
        {
            try
            {
                // Stores the enable flag for relay index_ and ticks the matching checkbox when the
                // form is loaded. The array write comes first, so an index_ outside 0 to 7 throws
                // there and leaves the form unchanged. ProcessRelays reads these flags on each
                // pass, so a change made during a test applies on the next pass.
                switch (testType_)
                {
                    case pRelay.E_TestType.seq:
                        g_EnableRelay_Seq[index_] = checkedState_;
                        if (g_FLoadedSeq)
                        {
                            switch (index_)
                            {
                                case 0:
                                    g_FormSeq.IchkEnableRelay0_Checked = checkedState_;
                                    break;
                                case 1:
                                    g_FormSeq.IchkEnableRelay1_Checked = checkedState_;
                                    break;
                                case 2:
                                    g_FormSeq.IchkEnableRelay2_Checked = checkedState_;
                                    break;
                                case 3:
                                    g_FormSeq.IchkEnableRelay3_Checked = checkedState_;
                                    break;
                                case 4:
                                    g_FormSeq.IchkEnableRelay4_Checked = checkedState_;
                                    break;
                                case 5:
                                    g_FormSeq.IchkEnableRelay5_Checked = checkedState_;
                                    break;
                                case 6:
                                    g_FormSeq.IchkEnableRelay6_Checked = checkedState_;
                                    break;
                                case 7:
                                    g_FormSeq.IchkEnableRelay7_Checked = checkedState_;
                                    break;
                            }
                        }
                        break;
                    case pRelay.E_TestType.tmc:
                        g_EnableRelay_Tmc[index_] = checkedState_;
                        if (g_FLoadedTmc)
                        {
                            // The TMC branch reads the value back from the array rather than from
                            // checkedState_. After the assignment above, the two are equal.
                            switch (index_)
                            {
                                case 0:
                                    g_FormTmc.IchkEnableRelay0_Checked = g_EnableRelay_Tmc[index_];
                                    break;
                                case 1:
                                    g_FormTmc.IchkEnableRelay1_Checked = g_EnableRelay_Tmc[index_];
                                    break;
                                case 2:
                                    g_FormTmc.IchkEnableRelay2_Checked = g_EnableRelay_Tmc[index_];
                                    break;
                                case 3:
                                    g_FormTmc.IchkEnableRelay3_Checked = g_EnableRelay_Tmc[index_];
                                    break;
                                case 4:
                                    g_FormTmc.IchkEnableRelay4_Checked = g_EnableRelay_Tmc[index_];
                                    break;
                                case 5:
                                    g_FormTmc.IchkEnableRelay5_Checked = g_EnableRelay_Tmc[index_];
                                    break;
                                case 6:
                                    g_FormTmc.IchkEnableRelay6_Checked = g_EnableRelay_Tmc[index_];
                                    break;
                                case 7:
                                    g_FormTmc.IchkEnableRelay7_Checked = g_EnableRelay_Tmc[index_];
                                    break;
                            }
                        }
                        break;
                    case pRelay.E_TestType.lit:
                        g_EnableRelay_Lit[index_] = checkedState_;
                        if (g_FLoadedLit)
                        {
                            switch (index_)
                            {
                                case 0:
                                    g_FormLit.IchkEnableRelay0_Checked = checkedState_;
                                    break;
                                case 1:
                                    g_FormLit.IchkEnableRelay1_Checked = checkedState_;
                                    break;
                                case 2:
                                    g_FormLit.IchkEnableRelay2_Checked = checkedState_;
                                    break;
                                case 3:
                                    g_FormLit.IchkEnableRelay3_Checked = checkedState_;
                                    break;
                                case 4:
                                    g_FormLit.IchkEnableRelay4_Checked = checkedState_;
                                    break;
                                case 5:
                                    g_FormLit.IchkEnableRelay5_Checked = checkedState_;
                                    break;
                                case 6:
                                    g_FormLit.IchkEnableRelay6_Checked = checkedState_;
                                    break;
                                case 7:
                                    g_FormLit.IchkEnableRelay7_Checked = checkedState_;
                                    break;
                            }
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Stores relay index_'s on time in seconds and shows it in the form's control when the
        /// form is loaded. The (decimal) cast throws an OverflowException for NaN or values too
        /// large for decimal. By then the field is already updated, and the exception goes to the
        /// catch.
        /// </summary>
        public static void SetIni_RelayOnTime(E_TestType testType_, int index_, double value_)
        {
            try
            {
                switch (testType_)
                {
                    case pRelay.E_TestType.seq:
                        g_RelayOnTime_Seq[index_] = value_;
                        if (g_FLoadedSeq)
                        {
                            switch (index_)
                            {
                                case 0:
                                    g_FormSeq.InudRelayOnTime0_Value = (decimal)value_;
                                    break;
                                case 1:
                                    g_FormSeq.InudRelayOnTime1_Value = (decimal)value_;
                                    break;
                                case 2:
                                    g_FormSeq.InudRelayOnTime2_Value = (decimal)value_;
                                    break;
                                case 3:
                                    g_FormSeq.InudRelayOnTime3_Value = (decimal)value_;
                                    break;
                                case 4:
                                    g_FormSeq.InudRelayOnTime4_Value = (decimal)value_;
                                    break;
                                case 5:
                                    g_FormSeq.InudRelayOnTime5_Value = (decimal)value_;
                                    break;
                                case 6:
                                    g_FormSeq.InudRelayOnTime6_Value = (decimal)value_;
                                    break;
                                case 7:
                                    g_FormSeq.InudRelayOnTime7_Value = (decimal)value_;
                                    break;
                            }
                        }
                        break;
                    case pRelay.E_TestType.tmc:
                        g_RelayOnTime_Tmc[index_] = value_;
                        if (g_FLoadedTmc)
                        {
                            switch (index_)
                            {
                                case 0:
                                    // Like the enable setter, the TMC branch reads back from the
                                    // array it has just written.
                                    g_FormTmc.InudRelayOnTime0_Value = (decimal)g_RelayOnTime_Tmc[index_];
                                    break;
                                case 1:
                                    g_FormTmc.InudRelayOnTime1_Value = (decimal)g_RelayOnTime_Tmc[index_];
                                    break;
                                case 2:
                                    g_FormTmc.InudRelayOnTime2_Value = (decimal)g_RelayOnTime_Tmc[index_];
                                    break;
                                case 3:
                                    g_FormTmc.InudRelayOnTime3_Value = (decimal)g_RelayOnTime_Tmc[index_];
                                    break;
                                case 4:
                                    g_FormTmc.InudRelayOnTime4_Value = (decimal)g_RelayOnTime_Tmc[index_];
                                    break;
                                case 5:
                                    g_FormTmc.InudRelayOnTime5_Value = (decimal)g_RelayOnTime_Tmc[index_];
                                    break;
                                case 6:
                                    g_FormTmc.InudRelayOnTime6_Value = (decimal)g_RelayOnTime_Tmc[index_];
                                    break;
                                case 7:
                                    g_FormTmc.InudRelayOnTime7_Value = (decimal)g_RelayOnTime_Tmc[index_];
                                    break;
                            }
                        }
                        break;
                    case pRelay.E_TestType.lit:
                        g_RelayOnTime_Lit[index_] = value_;
                        if (g_FLoadedLit)
                        {
                            switch (index_)
                            {
                                case 0:
                                    g_FormLit.InudRelayOnTime0_Value = (decimal)value_;
                                    break;
                                case 1:
                                    g_FormLit.InudRelayOnTime1_Value = (decimal)value_;
                                    break;
                                case 2:
                                    g_FormLit.InudRelayOnTime2_Value = (decimal)value_;
                                    break;
                                case 3:
                                    g_FormLit.InudRelayOnTime3_Value = (decimal)value_;
                                    break;
                                case 4:
                                    g_FormLit.InudRelayOnTime4_Value = (decimal)value_;
                                    break;
                                case 5:
                                    g_FormLit.InudRelayOnTime5_Value = (decimal)value_;
                                    break;
                                case 6:
                                    g_FormLit.InudRelayOnTime6_Value = (decimal)value_;
                                    break;
                                case 7:
                                    g_FormLit.InudRelayOnTime7_Value = (decimal)value_;
                                    break;
                            }
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Counterpart of SetIni_RelayOnTime for the off time. ProcessRelays switches the relay off
        /// once elapsed seconds reach this value. With an off time at or before the on time,
        /// ProcessRelays never turns the relay on.
        /// </summary>
        public static void SetIni_RelayOffTime(E_TestType testType_, int index_, double value_)
        {
            try
            {
                switch (testType_)
                {
                    case pRelay.E_TestType.seq:
                        g_RelayOffTime_Seq[index_] = value_;
                        if (g_FLoadedSeq)
                        {
                            switch (index_)
                            {
                                case 0:
                                    g_FormSeq.InudRelayOffTime0_Value = (decimal)value_;
                                    break;
                                case 1:
                                    g_FormSeq.InudRelayOffTime1_Value = (decimal)value_;
                                    break;
                                case 2:
                                    g_FormSeq.InudRelayOffTime2_Value = (decimal)value_;
                                    break;
                                case 3:
                                    g_FormSeq.InudRelayOffTime3_Value = (decimal)value_;
                                    break;
                                case 4:
                                    g_FormSeq.InudRelayOffTime4_Value = (decimal)value_;
                                    break;
                                case 5:
                                    g_FormSeq.InudRelayOffTime5_Value = (decimal)value_;
                                    break;
                                case 6:
                                    g_FormSeq.InudRelayOffTime6_Value = (decimal)value_;
                                    break;
                                case 7:
                                    g_FormSeq.InudRelayOffTime7_Value = (decimal)value_;
                                    break;
                            }
                        }
                        break;
                    case pRelay.E_TestType.tmc:
                        g_RelayOffTime_Tmc[index_] = value_;
                        if (g_FLoadedTmc)
                        {
                            switch (index_)
                            {
                                case 0:
                                    // The TMC branch again reads back from the array it has just
                                    // written.
                                    g_FormTmc.InudRelayOffTime0_Value = (decimal)g_RelayOffTime_Tmc[index_];
                                    break;
                                case 1:
                                    g_FormTmc.InudRelayOffTime1_Value = (decimal)g_RelayOffTime_Tmc[index_];
                                    break;
                                case 2:
                                    g_FormTmc.InudRelayOffTime2_Value = (decimal)g_RelayOffTime_Tmc[index_];
                                    break;
                                case 3:
                                    g_FormTmc.InudRelayOffTime3_Value = (decimal)g_RelayOffTime_Tmc[index_];
                                    break;
                                case 4:
                                    g_FormTmc.InudRelayOffTime4_Value = (decimal)g_RelayOffTime_Tmc[index_];
                                    break;
                                case 5:
                                    g_FormTmc.InudRelayOffTime5_Value = (decimal)g_RelayOffTime_Tmc[index_];
                                    break;
                                case 6:
                                    g_FormTmc.InudRelayOffTime6_Value = (decimal)g_RelayOffTime_Tmc[index_];
                                    break;
                                case 7:
                                    g_FormTmc.InudRelayOffTime7_Value = (decimal)g_RelayOffTime_Tmc[index_];
                                    break;
                            }
                        }
                        break;
                    case pRelay.E_TestType.lit:
                        g_RelayOffTime_Lit[index_] = value_;
                        if (g_FLoadedLit)
                        {
                            switch (index_)
                            {
                                case 0:
                                    g_FormLit.InudRelayOffTime0_Value = (decimal)value_;
                                    break;
                                case 1:
                                    g_FormLit.InudRelayOffTime1_Value = (decimal)value_;
                                    break;
                                case 2:
                                    g_FormLit.InudRelayOffTime2_Value = (decimal)value_;
                                    break;
                                case 3:
                                    g_FormLit.InudRelayOffTime3_Value = (decimal)value_;
                                    break;
                                case 4:
                                    g_FormLit.InudRelayOffTime4_Value = (decimal)value_;
                                    break;
                                case 5:
                                    g_FormLit.InudRelayOffTime5_Value = (decimal)value_;
                                    break;
                                case 6:
                                    g_FormLit.InudRelayOffTime6_Value = (decimal)value_;
                                    break;
                                case 7:
                                    g_FormLit.InudRelayOffTime7_Value = (decimal)value_;
                                    break;
                            }
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        #endregion


        #region " INI METHODS -----------------------------------------------------------------------------------

        /// <summary>
        /// Writes the sequence settings to section SeqRelays of filename_. The order is
        /// EnableAllRelays, RelayType as a number, then EnableRelayN, RelayOnTimeN and
        /// RelayOffTimeN for N = 0 to 7, then WindowTop and WindowLeft. The results of
        /// WritePrivateProfileString are not checked, so a failed write raises nothing here.
        /// </summary>
        public static void SaveINI_Seq(string filename_)
        {
            int i = 0;
            string sectionName = "";

            try
            {
                //-----------------------------------------------------
                WritePrivateProfileString("SeqRelays", "EnableAllRelays", g_EnableAllRelays_Seq.ToString(), filename_);
                // The device type is saved as its number; for example, pcieAC5 is written as 3,
                // which the loader checks against 0 to 4.
                WritePrivateProfileString("SeqRelays", "RelayType", ((int)g_RelayType_Seq).ToString("d"), filename_);

                for (i = 0; i <= MAX_RELAYS - 1; i++)
                {
                    // sectionName holds the key name inside the section; for i = 3 the keys are
                    // EnableRelay3, RelayOnTime3 and RelayOffTime3.
                    sectionName = "EnableRelay" + (i);
                    WritePrivateProfileString("SeqRelays", sectionName, g_EnableRelay_Seq[i].ToString(), filename_);

                    sectionName = "RelayOnTime" + (i);
                    // double.ToString formats with the current culture and bool.ToString gives
                    // True or False. The loaders read the text back through uUtility.CheckDouble
                    // and CheckBoolean.
                    WritePrivateProfileString("SeqRelays", sectionName, g_RelayOnTime_Seq[i].ToString(), filename_);

                    sectionName = "RelayOffTime" + (i);
                    WritePrivateProfileString("SeqRelays", sectionName, g_RelayOffTime_Seq[i].ToString(), filename_);
                }
                // The window position is saved from the g_Window fields, so it reflects whatever
                // was last stored in them.
                WritePrivateProfileString("SeqRelays", "WindowTop", g_WindowTop_Seq.ToString(), filename_);
                WritePrivateProfileString("SeqRelays", "WindowLeft", g_WindowLeft_Seq.ToString(), filename_);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Reads the sequence settings back from section SeqRelays. Each value is validated against
        /// a default: false for the booleans, pcieAC5 for the device type, 0 within 0 to 3600 s for
        /// the times, and 0 for the window position. Unlike the lock-in and TMC loaders, this one
        /// always reads the window position.
        /// </summary>
        public static void LoadINI_Seq(string filename_)
        {
            int i = 0;
            string sectionName = "";

            System.Text.StringBuilder reply = null;
            int retLength = 0;

            try
            {
                // One 50-character buffer is reused for every key. Each GetPrivateProfileString
                // call overwrites it, and the returned length is passed along with it to
                // uINI.FormatReturnedString. A missing key yields the empty default text.
                reply = new System.Text.StringBuilder(50);

                retLength = Convert.ToInt32(GetPrivateProfileString("SeqRelays", "EnableAllRelays", "", reply, 50, filename_));
                g_EnableAllRelays_Seq = uUtility.CheckBoolean(uINI.FormatReturnedString(reply, retLength), "Sequence Relays: Enable All", ENABLE_ALL_RELAYS_DEFAULT, true, true);

                retLength = Convert.ToInt32(GetPrivateProfileString("SeqRelays", "RelayType", "", reply, 50, filename_));
                // The range passed to the check runs from mcSs88 to mcUsbSsr08, that is 0 to 4,
                // and the validated int is cast back to E_DeviceType.
                g_RelayType_Seq = (E_DeviceType)(int)uUtility.CheckInt32Range(uINI.FormatReturnedString(reply, retLength), "Sequence Relays: Relay Type",
                    Convert.ToInt32(E_DeviceType.mcSs88), Convert.ToInt32(E_DeviceType.mcUsbSsr08), (int)RELAY_TYPE_DEFAULT, true, true);

                for (i = 0; i <= MAX_RELAYS - 1; i++)
                {
                    sectionName = "EnableRelay" + i;
                    retLength = Convert.ToInt32(GetPrivateProfileString("SeqRelays", sectionName, "", reply, 50, filename_));
                    g_EnableRelay_Seq[i] = uUtility.CheckBoolean(uINI.FormatReturnedString(reply, retLength), "Sequence Relays: Enable Relay " + i, ENABLE_RELAY_DEFAULT, true, true);

                    sectionName = "RelayOnTime" + (i);
                    retLength = Convert.ToInt32(GetPrivateProfileString("SeqRelays", sectionName, "", reply, 50, filename_));
                    // The label handed to the checker is built from the key, for example "Sequence
                    // Relays: RelayOnTime2".
                    g_RelayOnTime_Seq[i] = uUtility.CheckDouble(uINI.FormatReturnedString(reply, retLength), "Sequence Relays: " + sectionName,
                        ACTIVATE_DEACTIVATE_TIME_MIN, ACTIVATE_DEACTIVATE_TIME_MAX, ACTIVATE_DEACTIVATE_TIME_DEFAULT, true, true);

                    sectionName = "RelayOffTime" + (i);
                    retLength = Convert.ToInt32(GetPrivateProfileString("SeqRelays", sectionName, "", reply, 50, filename_));
                    g_RelayOffTime_Seq[i] = uUtility.CheckDouble(uINI.FormatReturnedString(reply, retLength), "Sequence Relays: " + sectionName,
                        ACTIVATE_DEACTIVATE_TIME_MIN, ACTIVATE_DEACTIVATE_TIME_MAX, ACTIVATE_DEACTIVATE_TIME_DEFAULT, true, true);
                }

                retLength = Convert.ToInt32(GetPrivateProfileString("SeqRelays", "WindowTop", "", reply, 50, filename_));
                // The window position is bounded by the primary screen less 100 pixels. On a 1920
                // × 1080 screen, Top may be 0 to 980 and Left 0 to 1820.
                g_WindowTop_Seq = uUtility.CheckInt32Range(uINI.FormatReturnedString(reply, retLength), "Sequence Relays: Top", 0, Screen.PrimaryScreen.Bounds.Height - 100, 0, false, true);

                retLength = Convert.ToInt32(GetPrivateProfileString("SeqRelays", "WindowLeft", "", reply, 50, filename_));
                g_WindowLeft_Seq = uUtility.CheckInt32Range(uINI.FormatReturnedString(reply, retLength), "Sequence Relays: Left", 0, Screen.PrimaryScreen.Bounds.Width - 100, 0, false, true);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Same keys and order as SaveINI_Seq, written to section LitRelays.
        /// </summary>
        public static void SaveINI_Lit(string filename_)
        {
            int i = 0;
            string sectionName = "";

            try
            {
                //-----------------------------------------------------
                WritePrivateProfileString("LitRelays", "EnableAllRelays", g_EnableAllRelays_Lit.ToString(), filename_);
                WritePrivateProfileString("LitRelays", "RelayType", ((int)g_RelayType_Lit).ToString("d"), filename_);

                for (i = 0; i <= (MAX_RELAYS - 1); i++)
                {
                    sectionName = "EnableRelay" + (i);
                    WritePrivateProfileString("LitRelays", sectionName, g_EnableRelay_Lit[i].ToString(), filename_);

                    sectionName = "RelayOnTime" + (i);
                    WritePrivateProfileString("LitRelays", sectionName, g_RelayOnTime_Lit[i].ToString(), filename_);

                    sectionName = "RelayOffTime" + (i);
                    WritePrivateProfileString("LitRelays", sectionName, g_RelayOffTime_Lit[i].ToString(), filename_);
                }

                WritePrivateProfileString("LitRelays", "WindowTop", g_WindowTop_Lit.ToString(), filename_);
                WritePrivateProfileString("LitRelays", "WindowLeft", g_WindowLeft_Lit.ToString(), filename_);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Same validation and defaults as LoadINI_Seq, for section LitRelays. When loadWindowPos_
        /// is false, the stored WindowTop and WindowLeft are skipped and the current g_Window*_Lit
        /// values stay as they are.
        /// </summary>
        public static void LoadINI_Lit(string filename_, bool loadWindowPos_)
        {
            int i = 0;
            string sectionName = "";

            System.Text.StringBuilder reply = null;
            int retLength = 0;

            try
            {
                reply = new System.Text.StringBuilder(50);

                retLength = Convert.ToInt32(GetPrivateProfileString("LitRelays", "EnableAllRelays", "", reply, 50, filename_));
                g_EnableAllRelays_Lit = uUtility.CheckBoolean(uINI.FormatReturnedString(reply, retLength), "Lock-in Thermography Relays: Enable All", ENABLE_ALL_RELAYS_DEFAULT, true, true);

                retLength = Convert.ToInt32(GetPrivateProfileString("LitRelays", "RelayType", "", reply, 50, filename_));
                // Same 0 to 4 check as the sequence loader, with pcieAC5 as the fallback device.
                g_RelayType_Lit = (E_DeviceType)(int)uUtility.CheckInt32Range(uINI.FormatReturnedString(reply, retLength), "Lock-in Thermography Relays: Relay Type",
                    Convert.ToInt32(E_DeviceType.mcSs88), Convert.ToInt32(E_DeviceType.mcUsbSsr08), (int)RELAY_TYPE_DEFAULT, true, true);

                for (i = 0; i <= (MAX_RELAYS - 1); i++)
                {
                    sectionName = "EnableRelay" + (i);
                    retLength = Convert.ToInt32(GetPrivateProfileString("LitRelays", sectionName, "", reply, 50, filename_));
                    g_EnableRelay_Lit[i] = uUtility.CheckBoolean(uINI.FormatReturnedString(reply, retLength), "Lock-in Thermography Relays: Enable Relay " + (i),
                        ENABLE_RELAY_DEFAULT, true, true);

                    sectionName = "RelayOnTime" + (i);
                    retLength = Convert.ToInt32(GetPrivateProfileString("LitRelays", sectionName, "", reply, 50, filename_));
                    g_RelayOnTime_Lit[i] = uUtility.CheckDouble(uINI.FormatReturnedString(reply, retLength), "Lock-in Thermography Relays: " + sectionName,
                        ACTIVATE_DEACTIVATE_TIME_MIN, ACTIVATE_DEACTIVATE_TIME_MAX, ACTIVATE_DEACTIVATE_TIME_DEFAULT, true, true);

                    sectionName = "RelayOffTime" + (i);
                    retLength = Convert.ToInt32(GetPrivateProfileString("LitRelays", sectionName, "", reply, 50, filename_));
                    g_RelayOffTime_Lit[i] = uUtility.CheckDouble(uINI.FormatReturnedString(reply, retLength), "Lock-in Thermography Relays: " + sectionName,
                        ACTIVATE_DEACTIVATE_TIME_MIN, ACTIVATE_DEACTIVATE_TIME_MAX, ACTIVATE_DEACTIVATE_TIME_DEFAULT, true, true);
                }

                // Only the window position depends on loadWindowPos_; the relay settings above are
                // loaded either way.
                if (loadWindowPos_)
                {
                    retLength = Convert.ToInt32(GetPrivateProfileString("LitRelays", "WindowTop", "", reply, 50, filename_));
                    g_WindowTop_Lit = uUtility.CheckInt32Range(uINI.FormatReturnedString(reply, retLength), "Lock-in Thermography Relays: Top", 0, Screen.PrimaryScreen.Bounds.Height - 100, 0, false, true);

                    retLength = Convert.ToInt32(GetPrivateProfileString("LitRelays", "WindowLeft", "", reply, 50, filename_));
                    g_WindowLeft_Lit = uUtility.CheckInt32Range(uINI.FormatReturnedString(reply, retLength), "Lock-in Thermography Relays: Left", 0, Screen.PrimaryScreen.Bounds.Width - 100, 0, false, true);
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Same keys and order as SaveINI_Seq, written to section TmcRelays.
        /// </summary>
        public static void SaveINI_Tmc(string filename_)
        {
            int i = 0;
            string sectionName = "";

            try
            {
                //-----------------------------------------------------
                WritePrivateProfileString("TmcRelays", "EnableAllRelays", g_EnableAllRelays_Tmc.ToString(), filename_);
                WritePrivateProfileString("TmcRelays", "RelayType", ((int)g_RelayType_Tmc).ToString("d"), filename_);

                for (i = 0; i <= MAX_RELAYS - 1; i++)
                {
                    sectionName = "EnableRelay" + (i);
                    WritePrivateProfileString("TmcRelays", sectionName, g_EnableRelay_Tmc[i].ToString(), filename_);

                    sectionName = "RelayOnTime" + (i);
                    WritePrivateProfileString("TmcRelays", sectionName, g_RelayOnTime_Tmc[i].ToString(), filename_);

                    sectionName = "RelayOffTime" + (i);
                    WritePrivateProfileString("TmcRelays", sectionName, g_RelayOffTime_Tmc[i].ToString(), filename_);
                }

                WritePrivateProfileString("TmcRelays", "WindowTop", g_WindowTop_Tmc.ToString(), filename_);
                WritePrivateProfileString("TmcRelays", "WindowLeft", g_WindowLeft_Tmc.ToString(), filename_);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Same validation and defaults as LoadINI_Seq, for section TmcRelays. The window position
        /// is read only when loadWindowPos_ is true.
        /// </summary>
        public static void LoadINI_Tmc(string filename_, bool loadWindowPos_)
        {
            int i = 0;
            string sectionName = "";

            System.Text.StringBuilder reply = null;
            int retLength = 0;

            try
            {
                reply = new System.Text.StringBuilder(50);

                retLength = Convert.ToInt32(GetPrivateProfileString("TmcRelays", "EnableAllRelays", "", reply, 50, filename_));
                g_EnableAllRelays_Tmc = uUtility.CheckBoolean(uINI.FormatReturnedString(reply, retLength), "Thermal Model Comparison Relays: Enable All", ENABLE_ALL_RELAYS_DEFAULT, true, true);

                retLength = Convert.ToInt32(GetPrivateProfileString("TmcRelays", "RelayType", "", reply, 50, filename_));
                // Same 0 to 4 check with pcieAC5 as the fallback device.
                g_RelayType_Tmc = (E_DeviceType)(int)uUtility.CheckInt32Range(uINI.FormatReturnedString(reply, retLength), "Thermal Model Comparison Relays: Relay Type",
                    Convert.ToInt32(E_DeviceType.mcSs88), Convert.ToInt32(E_DeviceType.mcUsbSsr08), (int)RELAY_TYPE_DEFAULT, true, true);

                for (i = 0; i <= MAX_RELAYS - 1; i++)
                {
                    sectionName = "EnableRelay" + (i);
                    retLength = Convert.ToInt32(GetPrivateProfileString("TmcRelays", sectionName, "", reply, 50, filename_));
                    g_EnableRelay_Tmc[i] = uUtility.CheckBoolean(uINI.FormatReturnedString(reply, retLength), "Thermal Model Comparison Relays: Enable Relay " + (i), ENABLE_RELAY_DEFAULT, true, true);

                    sectionName = "RelayOnTime" + (i);
                    retLength = Convert.ToInt32(GetPrivateProfileString("TmcRelays", sectionName, "", reply, 50, filename_));
                    g_RelayOnTime_Tmc[i] = uUtility.CheckDouble(uINI.FormatReturnedString(reply, retLength), "Thermal Model Comparison Relays: " + sectionName,
                        ACTIVATE_DEACTIVATE_TIME_MIN, ACTIVATE_DEACTIVATE_TIME_MAX, ACTIVATE_DEACTIVATE_TIME_DEFAULT, true, true);

                    sectionName = "RelayOffTime" + (i);
                    retLength = Convert.ToInt32(GetPrivateProfileString("TmcRelays", sectionName, "", reply, 50, filename_));
                    g_RelayOffTime_Tmc[i] = uUtility.CheckDouble(uINI.FormatReturnedString(reply, retLength), "Thermal Model Comparison Relays: " + sectionName,
                        ACTIVATE_DEACTIVATE_TIME_MIN, ACTIVATE_DEACTIVATE_TIME_MAX, ACTIVATE_DEACTIVATE_TIME_DEFAULT, true, true);
                }

                // When this is skipped, g_WindowTop_Tmc and g_WindowLeft_Tmc keep their current
                // values.
                if (loadWindowPos_)
                {
                    retLength = Convert.ToInt32(GetPrivateProfileString("TmcRelays", "WindowTop", "", reply, 50, filename_));
                    g_WindowTop_Tmc = uUtility.CheckInt32Range(uINI.FormatReturnedString(reply, retLength), "Thermal Model Comparison Relays: Top", 0, Screen.PrimaryScreen.Bounds.Height - 100, 0, false, true);

                    retLength = Convert.ToInt32(GetPrivateProfileString("TmcRelays", "WindowLeft", "", reply, 50, filename_));
                    g_WindowLeft_Tmc = uUtility.CheckInt32Range(uINI.FormatReturnedString(reply, retLength), "Thermal Model Comparison Relays: Left", 0, Screen.PrimaryScreen.Bounds.Width - 100, 0, false, true);
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        #endregion
    }
}
