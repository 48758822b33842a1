/*
 * Detects Measurement Computing relay boards through the MccDaq Universal Library and switches
 * their relays. InitDevices_UL walks board numbers from 0 up to GlobalConfig.NumBoards − 1 and
 * keeps the first board whose name matches each of three models in a static field, raising the
 * matching pRelay flag. The WriteRelay_* and WriteAllRelays_* methods then use that field
 * directly, so InitDevices_UL must have found the model first; otherwise the call throws inside
 * the try and the method returns false. Each library call stores its status in the shared
 * p_ULStat, and a write returns true only when the last call it checks reported NoErrors.
 */
using Ixromex.npException;
using Ixromex.npProgress;
using Ixromex.nuUtility;

using System;
using MccDaq;
using System.Runtime.InteropServices;

namespace Ixromex .npRelay
{
    /// <summary>
    /// Holds no instance state: every field is static, so all instances share the same board
    /// objects and the same last status.
    /// </summary>
    internal sealed class clsMccDaq
    {
        /* DLL import for perfmormance count */

        [DllImport("Kernel32.dll")]
        private static extern bool QueryPerformanceCounter(out long lpPerformanceCount);
        [DllImport("Kernel32.dll")]
        private static extern bool QueryPerformanceFrequency(out long lpFrequency);

        /* Shared variables */

        static MccBoard p_ss88Board;
        /// <summary>
        /// Set by InitDevices_UL to the first board whose name contains "PCIe-DIO24". It stays null
        /// if no such board has been found.
        /// </summary>
        static MccBoard p_DIO24Board;
        /// <summary>
        /// Set by InitDevices_UL to the first board whose name contains "USB-SSR08". It stays null
        /// if no such board has been found.
        /// </summary>
        static MccBoard p_ssr08Board;

        /// <summary>
        /// Status of the most recent library call. Every board call in this class overwrites it.
        /// </summary>
        static MccDaq.ErrorInfo p_ULStat;

        /* Class constructor */

        public clsMccDaq()
		{ }

        /************************************/
        /* Detect and Initialize the Boards */
        /************************************/

        public void InitDevices_UL()
        {
            short v = 0;
            int numBoards = 0;
            String s = "";
            MccBoard board;

            try
            {
                // Shows a progress form during the scan; it is closed after the loop and again in
                // finally.
                npProgress.pProgress.ShowformInvoke("Detecting and Initializing Measurement Computing Relay Devices", true, false, 0, 2, 1);

                // Must run before any board call so that library failures come back as ErrorInfo
                // values instead of being printed or stopping the program.
                initErrorAction_UL();

                numBoards = GlobalConfig.NumBoards;
                // The flags are cleared before the scan, but the board fields are not. A model
                // that is missing on a later scan therefore keeps its old board object, while its
                // flag reports it as not found.
                pRelay.g_InitializedSs88 = false;
                pRelay.g_InitializedDio24 = false;
                pRelay.g_InitializedSsr08 = false;

                for (v = 0; v < numBoards; v++)
                {
                    // Board numbers come straight from the loop counter, so the scan covers 0 to
                    // numBoards − 1, and a count of zero skips the loop.
                    board = new MccBoard((int)v);
                    // Matching uses a substring of BoardName, and each model is taken once. A
                    // second board of a model already found fails every test and falls into the
                    // final else branch.
                    if (board.BoardName.Contains("Switch and Sense 8/8") && pRelay.g_InitializedSs88 == false)
                    {
                        pRelay.g_InitializedSs88 = true;
                        if (p_ss88Board != null) p_ss88Board = null;
                        p_ss88Board = board;
                    }
                    else if (board.BoardName.Contains("PCIe-DIO24") && pRelay.g_InitializedDio24 == false)
                    {
                        pRelay.g_InitializedDio24 = true;
                        if (p_DIO24Board != null) p_DIO24Board = null;
                        p_DIO24Board = board;

                        /* Configure Ports */

                        p_ULStat = p_DIO24Board.DConfigPort(MccDaq.DigitalPortType.FirstPortCL, MccDaq.DigitalPortDirection.DigitalOut);
                        // Port CH is configured only if Port CL succeeded. Afterwards p_ULStat
                        // holds either the first failure or NoErrors.
                        if (p_ULStat.Value == MccDaq.ErrorInfo.ErrorCode.NoErrors)
                        {
                            p_ULStat = p_DIO24Board.DConfigPort(MccDaq.DigitalPortType.FirstPortCH, MccDaq.DigitalPortDirection.DigitalOut);
                        }

                        /* Check for Error */

                        if (p_ULStat.Value == MccDaq.ErrorInfo.ErrorCode.NoErrors)
                        {
                            // With enabledOnly_ false and state_ false, the DIO24 writer sets
                            // every active-low bit, so all eight relays start off; the test type
                            // has no effect in this mode.
                            WriteAllRelays_dio24(pRelay.E_TestType.seq, false, false);
                        }
                        else
                        {
                            // A configuration failure is only reported; the DIO24 flag stays
                            // raised and p_DIO24Board stays set.
                            uUtility.ShowExclamMessage("A Measurement Computing error occurred while configuring the DIO24 ports.", "\r\n\n" + p_ULStat.Message, "Detecting and Initializing Measurement Computing Devices", true);
                        }
                    }
                    else if (board.BoardName.Contains("USB-SSR08") && pRelay.g_InitializedSsr08 == false)
                    {
                        pRelay.g_InitializedSsr08 = true;
                        if (p_ssr08Board != null) p_ssr08Board = null;
                        p_ssr08Board = board;
                    }
                    else
                    {
                        if (board != null) board = null;
                    }

                    // Stops scanning early once all three models have been found.
                    if (pRelay.g_InitializedSs88 == true && pRelay.g_InitializedDio24 == true && pRelay.g_InitializedSsr08 == true) break;
                }

                npProgress.pProgress.SetValueInvoke(2);
                npProgress.pProgress.CloseformInvoke();

                // Builds one message that lists each model found in this scan, or a single "none"
                // message.
                if (pRelay.g_InitializedSs88 == true || pRelay.g_InitializedDio24 == true || pRelay.g_InitializedSsr08 == true)
                {
                    s = "The following Measurement Computing relay devices were detected:";
                    if (pRelay.g_InitializedSs88 == true) s += "\r\n\n* USB Switch and Sense 8/8";
                    if (pRelay.g_InitializedDio24 == true) s += "\r\n\n* PCIe DIO24";
                    if (pRelay.g_InitializedSsr08 == true) s += "\r\n\n* USB-SSR08";

                    uUtility.ShowInfoMessage(s, "Detect Measurement Computing Relay Devices");
                }
                else
                {
                    uUtility.ShowInfoMessage("No Measurement Computing relay devices were detected.", "Detect Measurement Computing Relay Devices");
                }
            }
            catch (System.Exception e)
            {
                // Any exception during detection is handed to the shared exception handler, and
                // the method returns normally.
                pException.ProcessException(e, true);
            }
            finally
            {
                // Runs on every path, so the progress form closes even after an exception.
                npProgress.pProgress.CloseformInvoke();
            }
        }

        /*****************************/
        /* Initialize Error Handling */
        /*****************************/

        private void initErrorAction_UL()
        {
            try
            {
                // DontPrint and DontStop make the library return errors as ErrorInfo instead of
                // reporting them or halting. The returned status lands in p_ULStat.
                p_ULStat = MccService.ErrHandling(ErrorReporting.DontPrint, ErrorHandling.DontStop);
            }
            catch (System.Exception e)
            {
                npException.pException.ProcessException(e, true);
            }
        }

        /***************************************/
        /* Write a Single Relay State - SS88    */
        /***************************************/

        public bool WriteRelay_ss88(int relay_, bool state_)
        {
            try
            {
                if (state_ == true)
                {
                    // SS88 relays use AuxPort, and relay_ is the bit number itself. For example,
                    // WriteRelay_ss88(3, true) drives AuxPort bit 3 High, and false drives it Low.
                    p_ULStat = p_ss88Board.DBitOut(DigitalPortType.AuxPort, relay_, DigitalLogicState.High);
                }
                else
                {
                    p_ULStat = p_ss88Board.DBitOut(DigitalPortType.AuxPort, relay_, DigitalLogicState.Low);
                }

                // Success depends only on the library status; an invalid bit number comes back
                // here as a non-NoErrors code.
                if (p_ULStat.Value == MccDaq.ErrorInfo.ErrorCode.NoErrors)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (System.Exception e)
            {
                // Exceptions are reported and turned into false. This includes the
                // NullReferenceException raised when p_ss88Board was never set.
                npException.pException.ProcessException(e, true);
                return false;
            }
        }

        /***************************************/
        /* Write All Relay To A State  - SS88  */
        /***************************************/

        public bool WriteAllRelays_ss88(pRelay.E_TestType testType_, bool state_, bool enabledOnly_)
        {
            // v is an 8-bit mask with one bit per relay; a set bit drives that relay's AuxPort
            // line High.
            byte v = 0;
            int i = 0;

            try
            {
                for (i = 0; i < 8; i++)
                {
                    // In enabled-only mode, enabled relays take state_ and disabled relays are
                    // written with their recorded state. This keeps a whole-port write from
                    // disturbing relays outside the current test.
                    if (enabledOnly_ == true)
                    {
                        switch (testType_)
                        {
                            case pRelay.E_TestType.seq:

                                // Example: state_ true, relays 0 and 2 enabled, relay 5 disabled
                                // but recorded on, all others off. Then v = 1 + 4 + 32 = 37.
                                if (pRelay.g_EnableRelay_Seq[i] == true)
                                {
                                    if (state_ == true) v += (byte)Math.Pow(2, i);
                                }
                                else
                                {
                                    if (pRelay.g_RelayState_Seq[i] == true) v += (byte)Math.Pow(2, i);
                                }
                                break;

                            // Same rule, using the Tmc enable and state arrays.
                            case pRelay.E_TestType.tmc:

                                if (pRelay.g_EnableRelay_Tmc[i] == true)
                                {
                                    if (state_ == true) v += (byte)Math.Pow(2, i);
                                }
                                else
                                {
                                    if (pRelay.g_RelayState_Tmc[i] == true) v += (byte)Math.Pow(2, i);
                                }
                                break;

                            // Same rule, using the Lit enable and state arrays.
                            case pRelay.E_TestType.lit:

                                if (pRelay.g_EnableRelay_Lit[i] == true)
                                {
                                    if (state_ == true) v += (byte)Math.Pow(2, i);
                                }
                                else
                                {
                                    if (pRelay.g_RelayState_Lit[i] == true) v += (byte)Math.Pow(2, i);
                                }
                                break;
                        }
                    }
                    else
                    {
                        // Without enabledOnly_, state_ applies to all eight relays, so v becomes
                        // 255 or stays 0.
                        if (state_ == true) v += (byte)Math.Pow(2, i);
                    }
                }

                // A single DOut sets all eight AuxPort lines at once, including the lines of
                // relays that were not meant to change.
                p_ULStat = p_ss88Board.DOut(DigitalPortType.AuxPort, v);

                if (p_ULStat.Value == MccDaq.ErrorInfo.ErrorCode.NoErrors)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (System.Exception e)
            {
                npException.pException.ProcessException(e, true);
                return false;
            }
        }

        /***************************************/
    	/* Write A Single Relay State - DIO24  */
    	/***************************************/

        public bool WriteRelay_dio24(int relay_, bool state_)
        {
            DigitalLogicState v = DigitalLogicState.Low;
            int j = 0;

            try
            {
                // DBitOut numbers bits from the start of FirstPortA at 8 bits per port, so adding
                // 16 skips ports A and B. Relay 0 becomes bit 16 (port C bit 0, in CL), and relay
                // 5 becomes bit 21 (port C bit 5, in CH).
                j = relay_ + 16;
                // DIO24 relays are active low: state_ true drives the line Low and false drives it
                // High. This is the reverse of the SS88 and SSR08 writers.
                if (state_ == true)
                {
                    v = DigitalLogicState.Low;
                }
                else
                {
                    v = DigitalLogicState.High;
                }
                p_ULStat = p_DIO24Board.DBitOut(DigitalPortType.FirstPortA, j, v);

                if (p_ULStat.Value == MccDaq.ErrorInfo.ErrorCode.NoErrors)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (System.Exception e)
            {
                npException.pException.ProcessException(e, true);
                return false;
            }
        }

        /***************************************/
    	/*   Write All Relays To A State -	   */
        /*				DIO24	     			*/
        /***************************************/ 

        public bool WriteAllRelays_dio24(pRelay.E_TestType testType_, bool state_, bool enabledOnly_)
        {
            // d holds the Port CL bits for relays 0–3 and e holds the Port CH bits for relays 4–7.
            // Because the lines are active low, a set bit means the relay is off.
            byte d = 0, e = 0;
            int i = 0;

            try
            {
                /* Set active low Port CL (0-3) */

                for (i = 0; i < 4; i++)
                {
                    if (enabledOnly_ == true)
                    {
                        switch (testType_)
                        {
                            case pRelay.E_TestType.seq:

                                // An enabled relay gets a set bit when state_ is false. A disabled
                                // relay gets a set bit when its recorded state is false, so it
                                // keeps its current state.
                                if (pRelay.g_EnableRelay_Seq[i] == true)
                                {
                                    if (state_ == false) d += (byte)Math.Pow(2, i);
                                }
                                else
                                {
                                    if (pRelay.g_RelayState_Seq[i] == false) d += (byte)Math.Pow(2, i);
                                }
                                break;

                            case pRelay.E_TestType.tmc:

                                if (pRelay.g_EnableRelay_Tmc[i] == true)
                                {
                                    if (state_ == false) d += (byte)Math.Pow(2, i);
                                }
                                else
                                {
                                    if (pRelay.g_RelayState_Tmc[i] == false) d += (byte)Math.Pow(2, i);
                                }
                                break;

                            case pRelay.E_TestType.lit:

                                if (pRelay.g_EnableRelay_Lit[i] == true)
                                {
                                    if (state_ == false) d += (byte)Math.Pow(2, i);
                                }
                                else
                                {
                                    if (pRelay.g_RelayState_Lit[i] == false) d += (byte)Math.Pow(2, i);
                                }
                                break;
                        }
                    }
                    else
                    {
                        // Example: with enabledOnly_ false and state_ false, d = 1 + 2 + 4 + 8 =
                        // 15, and e also ends at 15, so all eight relays are off.
                        if (state_ == false) d += (byte)Math.Pow(2, i);
                    }
                }

                /* Set active low Port CH (4-7) */

                for (i = 4; i < 8; i++)
                {
                    if (enabledOnly_ == true)
                    {
                        switch (testType_)
                        {
                            case pRelay.E_TestType.seq:

                                if (pRelay.g_EnableRelay_Seq[i] == true)
                                {
                                    // Relays 4–7 map to CH bits 0–3 through i − 4. For example,
                                    // relay 6 adds 2^2 = 4 to e.
                                    if (state_ == false) e += (byte)Math.Pow(2, i - 4);
                                }
                                else
                                {
                                    if (pRelay.g_RelayState_Seq[i] == false) e += (byte)Math.Pow(2, i - 4);
                                }
                                break;

                            case pRelay.E_TestType.tmc:

                                if (pRelay.g_EnableRelay_Tmc[i] == true)
                                {
                                    if (state_ == false) e += (byte)Math.Pow(2, i - 4);
                                }
                                else
                                {
                                    if (pRelay.g_RelayState_Tmc[i] == false) e += (byte)Math.Pow(2, i - 4);
                                }
                                break;

                            case pRelay.E_TestType.lit:

                                if (pRelay.g_EnableRelay_Lit[i] == true)
                                {
                                    if (state_ == false) e += (byte)Math.Pow(2, i - 4);
                                }
                                else
                                {
                                    if (pRelay.g_RelayState_Lit[i] == false) e += (byte)Math.Pow(2, i - 4);
                                }
                                break;
                        }
                    }
                    else
                    {
                        if (state_ == false) e += (byte)Math.Pow(2, i - 4);
                    }
                }

                /* Write the ports */

                p_ULStat = p_DIO24Board.DOut(DigitalPortType.FirstPortCL, d);
                // CH is written only after CL succeeds, so a CL failure leaves CH untouched and
                // that failure becomes the return value.
                if (p_ULStat.Value == MccDaq.ErrorInfo.ErrorCode.NoErrors)
                {
                    p_ULStat = p_DIO24Board.DOut(DigitalPortType.FirstPortCH, e);
                }

                /* Return */

                if (p_ULStat.Value == MccDaq.ErrorInfo.ErrorCode.NoErrors)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (System.Exception ex)
            {
                npException.pException.ProcessException(ex, true);
                return false;
            }
        }

        /***************************************/
    	/* Write A Single Relay State - SSR08  */
    	/***************************************/

        public bool WriteRelay_ssr08(int relay_, bool state_)
        {
            try
            {
                if (state_ == true)
                {
                    // Uses the same +16 offset from FirstPortA as the DIO24 single-relay writer,
                    // so relay 4 becomes bit 20. Here, however, state_ true drives the line High.
                    p_ULStat = p_ssr08Board.DBitOut(DigitalPortType.FirstPortA, relay_ + 16, DigitalLogicState.High);
                }
                else
                {
                    p_ULStat = p_ssr08Board.DBitOut(DigitalPortType.FirstPortA, relay_ + 16, DigitalLogicState.Low);
                }

                if (p_ULStat.Value == MccDaq.ErrorInfo.ErrorCode.NoErrors)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (System.Exception e)
            {
                npException.pException.ProcessException(e, true);
                return false;
            }
        }

        /***************************************/
        /*   Write All Relays To A State -	   */
        /*				SSR 08		            */
        /***************************************/

        public bool WriteAllRelays_ssr08(pRelay.E_TestType testType_, bool state_, bool enabledOnly_)
        {
            // u holds the CL bits for relays 0–3 and v holds the CH bits for relays 4–7. A set bit
            // means the relay's state is true.
            byte u = 0, v = 0;
            int i = 0;

            try
            {
                for (i = 0; i < 8; i++)
                {
                    if (enabledOnly_ == true)
                    {
                        switch (testType_)
                        {
                            case pRelay.E_TestType.seq:
                                // Enabled relays take state_, and disabled relays keep their
                                // recorded state from g_RelayState_Seq.
                                if (pRelay.g_EnableRelay_Seq[i] == true)
                                {
                                    if (state_ == true)
                                    {
                                        // Splits relay i across the two nibble ports. For example,
                                        // relay 2 adds 4 to u, and relay 6 adds 2^(6−4) = 4 to v.
                                        if (i < 4)
                                        {
                                            u += (byte)Math.Pow(2, i);
                                        }
                                        else
                                        {
                                            v += (byte)Math.Pow(2, i - 4);
                                        }
                                    }
                                }
                                else
                                {
                                    if (pRelay.g_RelayState_Seq[i] == true)
                                    {
                                        if (i < 4)
                                        {
                                            u += (byte)Math.Pow(2, i);
                                        }
                                        else
                                        {
                                            v += (byte)Math.Pow(2, i - 4);
                                        }
                                    }
                                }
                                break;

                            case pRelay.E_TestType.tmc:
                                if (pRelay.g_EnableRelay_Tmc[i] == true)
                                {
                                    if (state_ == true)
                                    {
                                        if (i < 4)
                                        {
                                            u += (byte)Math.Pow(2, i);
                                        }
                                        else
                                        {
                                            v += (byte)Math.Pow(2, i - 4);
                                        }
                                    }
                                }
                                else
                                {
                                    if (pRelay.g_RelayState_Tmc[i] == true)
                                    {
                                        if (i < 4)
                                        {
                                            u += (byte)Math.Pow(2, i);
                                        }
                                        else
                                        {
                                            v += (byte)Math.Pow(2, i - 4);
                                        }
                                    }
                                }
                                break;

                            case pRelay.E_TestType.lit:
                                if (pRelay.g_EnableRelay_Lit[i] == true)
                                {
                                    if (state_ == true)
                                    {
                                        if (i < 4)
                                        {
                                            u += (byte)Math.Pow(2, i);
                                        }
                                        else
                                        {
                                            v += (byte)Math.Pow(2, i - 4);
                                        }
                                    }
                                }
                                else
                                {
                                    if (pRelay.g_RelayState_Lit[i] == true)
                                    {
                                        if (i < 4)
                                        {
                                            u += (byte)Math.Pow(2, i);
                                        }
                                        else
                                        {
                                            v += (byte)Math.Pow(2, i - 4);
                                        }
                                    }
                                }
                                break;
                        }
                    }
                    else
                    {
                        // Without enabledOnly_ and with state_ true, both u and v become 1 + 2 + 4
                        // + 8 = 15.
                        if (state_ == true)
                        {
                            if (i < 4)
                            {
                                u += (byte)Math.Pow(2, i);
                            }
                            else
                            {
                                v += (byte)Math.Pow(2, i - 4);
                            }
                        }
                    }
                }

                // Both ports are written whatever the first result was. Since p_ULStat is
                // overwritten, the return value reflects the CH write.
                p_ULStat = p_ssr08Board.DOut(DigitalPortType.FirstPortCL, u);
                p_ULStat = p_ssr08Board.DOut(DigitalPortType.FirstPortCH, v);

                if (p_ULStat.Value == MccDaq.ErrorInfo.ErrorCode.NoErrors)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (System.Exception e)
            {
                // Exceptions, including the one raised when p_ssr08Board was never set, are
                // reported and returned as false.
                npException.pException.ProcessException(e, true);
                return false;
            }
        }
    }
}
