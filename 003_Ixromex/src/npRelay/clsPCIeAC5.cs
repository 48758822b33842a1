/*
 * Controls reed relays on an Opto22 PCIe-AC5 card through the DirectIO adapter. InitDevice takes
 * card 0 from the shared card list and writes a 24-point configuration for bus 0, with the first
 * eight points true and the rest false. It sets pRelay.g_InitializedPcieAc5 only when that write
 * succeeds. The write methods update the static p_BinaryBusStates array and send all 24 points in
 * one WritePoints call, so the array is the running record of every point. ReleaseBoard hands the
 * card back. All methods rely on the p_Card that InitDevice set.
 */
using Ixromex.npException;
using Ixromex.npProgress;
using Ixromex.nuUtility;

using System;
using System.Runtime.InteropServices;
using Opto22.Adapters.DirectIO;

namespace Ixromex.npRelay
{
    /// <summary>
    /// The card, the card list and the point arrays are static and shared by all instances.
    /// p_BusNumber, however, is per instance and set only by InitDevice.
    /// </summary>
    internal sealed class clsPCIeAC5
    {
        /* DLL import for performance count */

        [DllImport("Kernel32.dll")]
        private static extern bool QueryPerformanceCounter(out long lpPerformanceCount);
        [DllImport("Kernel32.dll")]
        private static extern bool QueryPerformanceFrequency(out long lpFrequency);

        /* Constants */

        const int NUM_BUS_OUTPUTS = 24;

        /* Shared variables */

        static PCIAC5_CardList p_CardList = null;
        /// <summary>
        /// Null until InitDevice finds card 0, and stays null if no card is present.
        /// </summary>
        static PCIAC5_Card p_Card = null;
        private PCIAC5_Card.eBusNumber p_BusNumber;

        /// <summary>
        /// Configuration flags for the 24 bus points, filled in InitDevice and sent by WriteConfig.
        /// </summary>
        static bool[] p_BinaryBusConfig = new bool[NUM_BUS_OUTPUTS];
        /// <summary>
        /// Last requested state of every bus point; each write sends the whole array.
        /// </summary>
        static bool[] p_BinaryBusStates = new bool[NUM_BUS_OUTPUTS];

        /* Class constructor */

        public clsPCIeAC5()
        {
        }

        /***********************/
        /* Detect PCIE-AC5 Board */
        /***********************/

        public void InitDevice()
        {
            int i = 0;
            Boolean status = false;

            try
            {
                // Cleared first, so a failed detection or configuration leaves the flag false.
                pRelay.g_InitializedPcieAc5 = false;

                npProgress.pProgress.ShowformInvoke("Detecting and Initializing the Opto22 PCIe-AC5 Board", true, false, 0, 2, 1);

                p_BusNumber = PCIAC5_Card.eBusNumber.BUS0;
                p_CardList = PCIAC5_CardList.TheCardList;
                // A null result means no card was found, and status then stays false.
                p_Card = p_CardList.GetCard(0);
                if (p_Card != null)
                {
                    /* Configure the board bus. */

                    for (i = 0; i < NUM_BUS_OUTPUTS; i++)
                    {
                        // Points 0–7 are marked true in the configuration and points 8–23 false.
                        // WriteAllRelays changes only points 0–7.
                        if (i < 8)
                        {
                            p_BinaryBusConfig[i] = true;
                        }
                        else
                        {
                            p_BinaryBusConfig[i] = false;
                        }
                    }

                    status = p_Card.WriteConfig(p_BusNumber, p_BinaryBusConfig);
                }

                npProgress.pProgress.SetValueInvoke(2);
                npProgress.pProgress.CloseformInvoke();

                if (p_Card != null)
                {
                    uUtility.ShowInfoMessage("The Opto22 PCIe-AC5 Board was detected.", "Detect PCIe-AC5 Board");

                    // Detection and configuration are reported separately: a card can be detected
                    // while its bus configuration fails.
                    if (status == true)
                    {
                        pRelay.g_InitializedPcieAc5 = true;
                    }
                    else
                    {
                        uUtility.ShowExclamMessage("The Opto22 PCIe-AC5 Board bus could not be configured.", p_CardList.lastError, "Configure PCIe-AC5 Bus", true);
                    }
                }
                else
                {
                    // The card list's lastError is appended to explain why no card was found.
                    uUtility.ShowInfoMessage("An Opto22 PCIe-AC5 board was not detected.\r\n\n" + p_CardList.lastError, "Detect PCIe-AC5 Board");
                }
            }
            catch (System.Exception e)
            {
                npException.pException.ProcessException(e, true);
            }
            finally
            {
                npProgress.pProgress.CloseformInvoke();
            }
        }

        /***************************************/
        /* Set A Single Relay State - AC5      */
        /***************************************/

        public Boolean WriteRelay(int relay_, bool state_)
        {
            try
            {
                /* Set relay state */

                p_BinaryBusStates[relay_] = state_;
                // relay_ indexes the 24-point array, and an out-of-range index throws and returns
                // false. Because the whole array is written, the other points receive their last
                // recorded values again.
                if (p_Card.WritePoints(p_BusNumber, p_BinaryBusStates) == false)
                {
                    // A failed write is only reported, and the method still returns true; only an
                    // exception gives false.
                    uUtility.ShowExclamMessage("The Opto22 PCIe-AC5 board relay could not be set.", p_CardList.lastError, "Set PCIe-AC5 Reed Relay", true);
                }

                return true;
            }
            catch (System.Exception e)
            {
                npException.pException.ProcessException(e, true);
                return false;
            }
        }

        /***************************************/
        /* Set All Relays To A State - AC5     */
        /***************************************/

        public Boolean WriteAllRelays(pRelay.E_TestType testType_, bool state_, bool enabledOnly_)
        {
            int i = 0;

            try
            {
                // Only points 0–7 change; points 8–23 keep whatever the array already holds.
                for (i = 0; i < 8; i++)
                {
                    if (enabledOnly_ == true)
                    {
                        switch (testType_)
                        {
                            case pRelay.E_TestType.seq:
                                // Enabled relays take state_, and disabled relays are reset to
                                // their recorded state from g_RelayState_Seq.
                                if (pRelay.g_EnableRelay_Seq[i] == true)
                                {
                                    p_BinaryBusStates[i] = state_;
                                }
                                else
                                {
                                    p_BinaryBusStates[i] = pRelay.g_RelayState_Seq[i];
                                }
                                break;

                            case pRelay.E_TestType.tmc:
                                if (pRelay.g_EnableRelay_Tmc[i] == true)
                                {
                                    p_BinaryBusStates[i] = state_;
                                }
                                else
                                {
                                    p_BinaryBusStates[i] = pRelay.g_RelayState_Tmc[i];
                                }
                                break;

                            case pRelay.E_TestType.lit:
                                if (pRelay.g_EnableRelay_Lit[i] == true)
                                {
                                    p_BinaryBusStates[i] = state_;
                                }
                                else
                                {
                                    p_BinaryBusStates[i] = pRelay.g_RelayState_Lit[i];
                                }
                                break;
                        }
                    }
                    else
                    {
                        p_BinaryBusStates[i] = state_;
                    }
                }

                // As in WriteRelay, a failed write shows a message but the return value stays
                // true.
                if (p_Card.WritePoints(p_BusNumber, p_BinaryBusStates) == false)
                {
                    uUtility.ShowExclamMessage("The PCIe-AC5 Board relays could not be set.", p_CardList.lastError, "Set All PCIe-AC5 Reed Relays", true);
                }

                return true;
            }
            catch (System.Exception e)
            {
                npException.pException.ProcessException(e, true);
                return false;
            }
        }

        /**************************/
        /* Release the AC5 Board */
        /**************************/

        public void ReleaseBoard()
        {
            try
            {
                // Throws, and is then reported through the catch, if InitDevice never found a
                // card.
                if (p_Card.ReleaseCard() == false)
                {
                    uUtility.ShowExclamMessage("The PCIe-AC5 Board could not be released.", p_CardList.lastError, "Release PCIe-AC5 Board", true);
                }
            }
            catch (System.Exception e)
            {
                npException.pException.ProcessException(e, true);
            }
        }
    }
}
