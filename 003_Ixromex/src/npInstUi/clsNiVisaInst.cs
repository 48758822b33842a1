using System;
using System.Windows.Forms;
using System.Collections.Generic;
using NationalInstruments.Visa;
using Ixromex.nuUtility;
using Ixromex.npException;
using Ixromex.npInstUi;


namespace Ixromex.npInstUi
{
    //
    // Various methods and functions to use Ni Visa library calls to find and communicate with the NI Instrument.
    // Basically communicate with the NI Instrument's USB Port.
    //
    internal sealed class clsNiVisaInst
    {
        /// <summary>
        /// Exceptions carrying this HResult are taken as the VISA library or instrument being
        /// unavailable. Find treats them as no devices found, and open, send and receive show a
        /// lost-communication message instead of the general error handler.
        /// </summary>
        private const Int32 HRESULT_LIBRARY_NOT_PRESENT = -2146233088;

        private static NationalInstruments.Visa.ResourceManager p_ResourceMan; // Ni Visa device code
        private static NationalInstruments.Visa.MessageBasedSession p_MBSession; // Ni Visa device code
        private NationalInstruments.Visa.ResourceManager p_OwnResourceMan; // manager created by this instance
        private Boolean p_SessionIsOpen;


        public enum E_SessionStatus : int
        {
            success = 0,
            fail = 1,
        }


        //
        // Summary:
        //     Set private variables.
        //
        public clsNiVisaInst()
        {
            p_OwnResourceMan = new ResourceManager();
            p_ResourceMan = p_OwnResourceMan;
        }



        //
        // Summary:
        //     Close connection and clean up.
        //
        ~clsNiVisaInst()
        {
            if (p_OwnResourceMan != null && !Object.ReferenceEquals(p_OwnResourceMan, p_ResourceMan))
            {
                p_OwnResourceMan.Dispose();
            }
        }



        public void GetConnectedResources()
        {
            IEnumerable<string> resourceListUSB = null;
            IEnumerable<string> resourceListGPIB = null;
            Int32 idxUSB = 0;
            Int32 idxGPIB = 0;
            String[] modelArray = null;
            Int32 modelN = 0;
            Int32 i = 0;
            String s1 = "";
            String s2 = "";


            //
            // Get all NI Instruments connected through the USB port.
            //
            try
            {
                // In the VISA pattern "?*" matches any run of characters, so only USB instrument
                // resources containing 0x05E6 are listed.
                resourceListUSB = p_ResourceMan.Find("(USB)?*0x05E6?*INSTR"); 

                //
                // Does not throw exception when no USB instruments found,
                //   returns an empty collection. 
                //
            }
            catch (Exception ex)
            {
                // With this HResult the list stays null, and the merge below treats null the same
                // as empty.
                if (ex.HResult != HRESULT_LIBRARY_NOT_PRESENT)
                {
                    pException.ProcessException(ex, true);
                }
            }


            //
            // Get all NI Instruments connected through the GPIB port,
            //   (GPIB is a US named standard, IEEE-488 is the more general name).
            //
            try
            {
                resourceListGPIB = p_ResourceMan.Find("(GPIB)?*INSTR");

                //
                // Does not throw exception when no GPIB instruments found,
                //   returns an empty collection. 
                //
            }
            catch (Exception ex)
            {
                if (ex.HResult != HRESULT_LIBRARY_NOT_PRESENT)
                {
                    pException.ProcessException(ex, true);
                }
            }


            //
            // Put all the connected NI Instruments into a single list.
            // g_ResList is the single list of instruments displayed in the dialog list box.
            //
            try
            {
                // The list is rebuilt on every call, so callers never see entries from an earlier
                // search, even when both searches fail.
                pInstUi.g_ResList = null;
                pInstUi.g_ResList = new List<string>();

                if (resourceListUSB == null && resourceListGPIB == null)
                {
                    return;
                }


                //
                // Get instrument counts.
                //
                if (resourceListUSB != null)
                {
                    // The collections are walked once to count and again to copy, so nothing is
                    // added when both are empty.
                    foreach (String res in resourceListUSB)
                    {
                        idxUSB = idxUSB + 1;
                    }
                }

                if (resourceListGPIB != null)
                {
                    foreach (String res in resourceListGPIB)
                    {
                        idxGPIB = idxGPIB + 1;
                    }
                }

                //
                // If no Ni Instruments found, return.
                //
                if (idxUSB == 0 && idxGPIB == 0)
                {
                    return;
                }


                //
                // Only USB instruments whose model id is a known model are added to the list.
                //
                if (idxUSB > 0)
                {
                    // Each E_Model name minus its first character is the model id. For example, a
                    // name such as X1234 becomes "::0x1234::", which is matched against the
                    // resource string.
                    modelArray = Enum.GetNames(typeof(pInstUi.E_Model));
                    modelN = modelArray.Length;

                    foreach (String res in resourceListUSB)
                    {
                        for (i = 0; i < modelN; i++)
                        {
                            s1 = modelArray[i]; 
                            s2 = s1.Substring(1, s1.Length - 1);
                            s2 = "::0x" + s2 + "::";

                            if (res.Contains(s2))
                            {
                                pInstUi.g_ResList.Add(res);
                                // A resource is added at most once, even if several model names
                                // would match it.
                                break;
                            }
                        }
                    }
                }


                //
                // Add all GPIB instruments.
                //
                if (idxGPIB > 0)
                {
                    // GPIB resources are added with no model filter.
                    foreach (String res in resourceListGPIB)
                    {
                        pInstUi.g_ResList.Add(res);
                    }
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }



        //
        // Summary:
        //     To open a session, pass in:
        //
        //     actual ResourceString of Ni Instrument found.
        //
        //     This routine will create a msgBasedSession so the Ni instrument's USB Port can be written to and read from.
        //
        public E_SessionStatus OpenSession(ref List<String> resourceList_, Int32 instIndex_)
        {
            //
            // Need to close session if some odd error occured.
            //
            if (p_SessionIsOpen)
            {
                CloseSession();
            }


            //
            // Open the device.
            //
            try
            {
                // A bad instIndex_ or a session that is not message based throws here. Both are
                // caught below and give fail.
                p_MBSession = (MessageBasedSession)p_ResourceMan.Open(resourceList_[instIndex_]);

                // p_SessionIsOpen is still false here, so CloseSession does nothing and the method
                // returns fail.
                if (p_MBSession == null)
                {
                    CloseSession();
                }
                else
                {
                    uUtility.ShowInfoMessage("A connection to the instrument was opened successfully.", "Open Instrument Connection");

                    //
                    // Be sure to close the session when it is done.
                    //
                    p_SessionIsOpen = true;
                }

                if (p_SessionIsOpen)
                {
                    return E_SessionStatus.success;
                }

                return E_SessionStatus.fail;
            }
            catch (Exception ex)
            {
                if (ex.HResult == HRESULT_LIBRARY_NOT_PRESENT)
                {
                    uUtility.ShowExclamMessage("Communication with the instrument has been lost.", "", "Open Instrument Connection", true);
                }
                else
                {
                    pException.ProcessException(ex, true);
                }

                // Any exception during open leaves no session marked open.
                CloseSession();
                return E_SessionStatus.fail;
            }
        }



        public void CloseSession()
        {
            try
            {
                if (p_SessionIsOpen)
                {
                    p_MBSession.Dispose();
                    p_MBSession = null;
                    p_SessionIsOpen = false;
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }



        /// <summary>
        /// Needs an open session. If p_MBSession is null, the exception goes to ProcessException
        /// and writeErr is returned.
        /// </summary>
        public pInstUi.E_CmdReturn SendBytes(ref Byte[] bSend_)
        {
            try
            {
                p_MBSession.RawIO.Write(bSend_);
                return pInstUi.E_CmdReturn.success;
            }
            catch (Exception ex)
            {
                if (ex.HResult == HRESULT_LIBRARY_NOT_PRESENT)
                {
                    uUtility.ShowExclamMessage("Communication with the instrument has been lost.", "", "Send Instrument Data", true);
                    // The session is closed so the next OpenSession starts from a clean state.
                    CloseSession();
                }
                else
                {
                    pException.ProcessException(ex, true);
                }

                return pInstUi.E_CmdReturn.writeErr;
            }
        }



        public pInstUi.E_CmdReturn ReceiveBytes(out Byte[] bRec_)
        {
            try
            {
                // On any failure bRec_ is null, so callers must check the return value before
                // using it.
                bRec_ = p_MBSession.RawIO.Read();
                return pInstUi.E_CmdReturn.success;
            }
            catch (Exception ex)
            {
                if (ex.HResult == HRESULT_LIBRARY_NOT_PRESENT)
                {
                    uUtility.ShowExclamMessage("Communication with the instrument has been lost.", "", "Receive Instrument Data", true);
                    // The session is closed so the next OpenSession starts from a clean state.
                    CloseSession();
                }
                else
                {
                    pException.ProcessException(ex, true);
                }

                bRec_ = null;
                return pInstUi.E_CmdReturn.readErr;
            }
        }
    }
}
