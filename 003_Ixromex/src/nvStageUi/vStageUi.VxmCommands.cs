/*
 * Sends text commands over the per-controller serial ports in pStageUi.g_ComPort to set modes, jog
 * speeds, backlash and inputs, to query status and position, and to stop, home and move the
 * stages. Every method follows one sequence: check that the port is open, build the command
 * string, call delayBetweenCom, check the port again, clear the output buffer, write, stamp
 * p_VxmComCounts[cont_] with QueryPerformanceCounter, and hand the text and a count to
 * pStageTrouble. The query methods and the move methods also clear the input buffer before
 * writing. Only the query methods then wait for a fixed-length reply, read it, log it and parse
 * it. Jog state is shared through p_Jogging, which vxm_MoveIncRun sets and vxm_Stop reads and
 * clears, and through p_JogStopLatch, which vxm_MoveIncRun reads.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;


using Ixromex.npStageUi;
using Ixromex.npStageTrouble;
using Ixromex.npStageSetup;
using Ixromex.nuUtility;
using Ixromex.npException;
using Ixromex.npMessages;

namespace Ixromex.nvStageUi
{
    partial class vStageUi : Form
    {
        /// <summary>
        /// Sends "setDM" followed by the decimal mode and a comma, so mode_ 2 gives "setDM2,". No
        /// reply is read, so true only means the text was handed to the port, not that the
        /// controller accepted it.
        /// </summary>
        private bool vxm_WriteControllerMode(int cont_, byte mode_)
        {
            string mCommand = "";

            try
            {
                // A closed port gives false at once with no message. Because this check sits
                // inside the try, a cont_ outside g_ComPort throws here and ends in the error
                // dialog, not in a silent false.
                if (!pStageUi.g_ComPort[cont_].IsOpen) { return false; }

                mCommand = "setDM" + mode_.ToString() + ",";

                delayBetweenCom(cont_);
                // The port is checked again because time passes inside delayBetweenCom, and the
                // port may have been closed meanwhile.
                if (!pStageUi.g_ComPort[cont_].IsOpen) { return false; }
                // A false result from com_ClearPortOutBuffer aborts the command before anything is
                // written.
                if (!com_ClearPortOutBuffer(cont_)) { return false; };

                pStageUi.g_ComPort[cont_].Write(mCommand);

                // The counter stamp goes into the same per-controller slot after every write and
                // every read in this file, so it holds the time of the latest exchange these
                // methods had with that controller.
                QueryPerformanceCounter(out p_VxmComCounts[cont_]);
                // The exact command text and a write count go to pStageTrouble. The query methods
                // do the same for the received bytes with AddReceive and IncReadCount.
                pStageTrouble.AddSend(mCommand);
                pStageTrouble.IncWriteCount();

                return true;
            }
            catch (Exception)
            {
                uUtility.ShowErrorMessage("An error occurred while writing the linear stage controller " + (cont_ + 1).ToString() + " mode.", "", "Write Controller Mode", true);
                return false;
            }
        }
        /// <summary>
        /// Queries a stage's primary jog speed with "getj&lt;stage+1&gt;M," (lower-case j; the
        /// secondary query uses upper-case J) and expects exactly four ASCII bytes that parse as an
        /// integer. jogSpeed_ is written only by int.TryParse, so a failed parse sets it to 0,
        /// while a short read or a closed port leaves its old value in place.
        /// </summary>
        private bool vxm_ReadJogSpeedPrimary(int cont_, int stage_, ref int jogSpeed_)
        {
            string mCommand = "";
            int mCount = 0;
            byte[] mPrompt = null;

            try
            {
                if (!pStageUi.g_ComPort[cont_].IsOpen) { return false; }
                mCommand = "getj" + (stage_ + 1).ToString() + "M,";

                delayBetweenCom(cont_);
                if (!pStageUi.g_ComPort[cont_].IsOpen) { return false; }
                if (!com_ClearPortOutBuffer(cont_)) { return false; };
                // The input buffer is emptied before writing so the four bytes read below are the
                // reply to this query and not leftovers from an earlier command.
                if (!com_ClearPortInBuffer(cont_)) { return false; };

                pStageUi.g_ComPort[cont_].Write(mCommand);

                QueryPerformanceCounter(out p_VxmComCounts[cont_]);
                pStageTrouble.AddSend(mCommand);
                pStageTrouble.IncWriteCount();

                // The reply length is fixed at four bytes. Any further bytes stay in the input
                // buffer until the next clear.
                mCount = 4;
                mPrompt = new byte[mCount];

                // The outcome of the wait is not checked. The byte count returned by Read below is
                // what detects a reply that did not fully arrive.
                com_WaitForReadBufferFilled(cont_, mCount);
                if (!pStageUi.g_ComPort[cont_].IsOpen) { return false; }
                int mBytes = pStageUi.g_ComPort[cont_].Read(mPrompt, 0, mCount);

                QueryPerformanceCounter(out p_VxmComCounts[cont_]);
                // The whole buffer is logged even after a short read, in which case its unfilled
                // bytes show up as NUL characters.
                pStageTrouble.AddReceive(System.Text.Encoding.ASCII.GetString(mPrompt));
                pStageTrouble.IncReadCount();

                if (mBytes == mCount)
                {
                    // For example, the bytes "0750" parse to 750. int.TryParse also accepts
                    // surrounding spaces and a leading sign, while a reply containing any other
                    // character fails and is reported through pMessages rather than a dialog.
                    if (int.TryParse(System.Text.Encoding.ASCII.GetString(mPrompt), out jogSpeed_))
                    {
                        return true;
                    }
                    else
                    {
                        pMessages.AddMessageInvoke("An incorrect value was returned while reading the controller " + (cont_ + 1).ToString() + " linear stage " + (stage_ + 1).ToString() + " primary jog speed.");
                        return false;
                    }
                }
                else
                {
                    pMessages.AddMessageInvoke("An incorrect number of bytes was received while reading the controller " + (cont_ + 1).ToString() + " linear stage " + (stage_ + 1).ToString() + " primary jog speed.");
                    return false;
                }
            }
            catch (Exception)
            {
                uUtility.ShowErrorMessage("An error occurred while reading the controller " + (cont_ + 1).ToString() + " linear stage " + (stage_ + 1).ToString() + " primary jog speed.", "", "Read Primary Jog Speed", true);
                return false;
            }
        }
        /// <summary>
        /// Sets the primary jog speed with "setj&lt;stage+1&gt;M&lt;speed&gt;,", so stage_ 1 and
        /// speed_ 1500 give "setj2M1500,". speed_ is written as given, including a minus sign if it
        /// is negative.
        /// </summary>
        private bool vxm_WriteJogSpeedPrimary(int cont_, int stage_, int speed_)
        {
            string mCommand = "";

            try
            {
                if (!pStageUi.g_ComPort[cont_].IsOpen) { return false; }
                mCommand = "setj" + (stage_ + 1).ToString() + "M" + speed_.ToString() + ",";

                delayBetweenCom(cont_);
                if (!pStageUi.g_ComPort[cont_].IsOpen) { return false; }
                if (!com_ClearPortOutBuffer(cont_)) { return false; };

                pStageUi.g_ComPort[cont_].Write(mCommand);

                QueryPerformanceCounter(out p_VxmComCounts[cont_]);
                pStageTrouble.AddSend(mCommand);
                pStageTrouble.IncWriteCount();

                return true;
            }
            catch (Exception)
            {
                uUtility.ShowErrorMessage("An error occurred while writing the controller " + (cont_ + 1).ToString() + " linear stage " + (stage_ + 1).ToString() + " primary jog speed.", "", "Write Primary Jog Speed", true);
                return false;
            }
        }
        /// <summary>
        /// Same exchange as vxm_ReadJogSpeedPrimary, but the command is "getJ&lt;stage+1&gt;M,".
        /// The four-byte reply, the parsing and the failure handling are identical.
        /// </summary>
        private bool vxm_ReadJogSpeedSecondary(int cont_, int stage_, ref int jogSpeed_)
        {
            string mCommand = "";
            int mCount = 0;
            byte[] mPrompt = null;

            try
            {
                if (!pStageUi.g_ComPort[cont_].IsOpen) { return false; }
                mCommand = "getJ" + (stage_ + 1).ToString() + "M,";

                delayBetweenCom(cont_);
                if (!pStageUi.g_ComPort[cont_].IsOpen) { return false; }
                if (!com_ClearPortOutBuffer(cont_)) { return false; };
                if (!com_ClearPortInBuffer(cont_)) { return false; };

                pStageUi.g_ComPort[cont_].Write(mCommand);

                QueryPerformanceCounter(out p_VxmComCounts[cont_]);
                pStageTrouble.AddSend(mCommand);
                pStageTrouble.IncWriteCount();

                mCount = 4;
                mPrompt = new byte[mCount];

                com_WaitForReadBufferFilled(cont_, mCount);
                if (!pStageUi.g_ComPort[cont_].IsOpen) { return false; }
                int mBytes = pStageUi.g_ComPort[cont_].Read(mPrompt, 0, mCount);

                QueryPerformanceCounter(out p_VxmComCounts[cont_]);
                pStageTrouble.AddReceive(System.Text.Encoding.ASCII.GetString(mPrompt));
                pStageTrouble.IncReadCount();

                if (mBytes == mCount)
                {
                    if (int.TryParse(System.Text.Encoding.ASCII.GetString(mPrompt), out jogSpeed_))
                    {
                        return true;
                    }
                    else
                    {
                        pMessages.AddMessageInvoke("An incorrect value was returned while reading the controller " + (cont_ + 1).ToString() + " linear stage " + (stage_ + 1).ToString() + " secondary jog speed.");
                        return false;
                    }
                }
                else
                {
                    pMessages.AddMessageInvoke("An incorrect number of bytes was received while reading the controller " + (cont_ + 1).ToString() + " linear stage " + (stage_ + 1).ToString() + " secondary jog speed.");
                    return false;
                }
            }
            catch (Exception)
            {
                uUtility.ShowErrorMessage("An error occurred while reading the controller " + (cont_ + 1).ToString() + " linear stage " + (stage_ + 1).ToString() + " secondary jog speed.", "", "Read secondary Jog Speed", true);
                return false;
            }
        }
        /// <summary>
        /// Secondary counterpart of vxm_WriteJogSpeedPrimary using "setJ", so stage_ 0 and speed_
        /// 800 give "setJ1M800,".
        /// </summary>
        private bool vxm_WriteJogSpeedSecondary(int cont_, int stage_, int speed_)
        {
            string mCommand = "";

            try
            {
                if (!pStageUi.g_ComPort[cont_].IsOpen) { return false; }
                mCommand = "setJ" + (stage_ + 1).ToString() + "M" + speed_.ToString() + ",";

                delayBetweenCom(cont_);
                if (!pStageUi.g_ComPort[cont_].IsOpen) { return false; }
                if (!com_ClearPortOutBuffer(cont_)) { return false; };

                pStageUi.g_ComPort[cont_].Write(mCommand);

                QueryPerformanceCounter(out p_VxmComCounts[cont_]);
                pStageTrouble.AddSend(mCommand);
                pStageTrouble.IncWriteCount();

                return true;
            }
            catch (Exception)
            {
                uUtility.ShowErrorMessage("An error occurred while writing the controller " + (cont_ + 1).ToString() + " linear stage " + (stage_ + 1).ToString() + " secondary jog speed.", "", "Write Secondary Jog Speed", true);
                return false;
            }
        }
        /// <summary>
        /// Sends "B1," to enable or "B0," to disable backlash compensation on one controller. Only
        /// after the write succeeds does it record the choice in pStageUi.g_BacklashActive. That
        /// flag is a single value, not indexed by cont_, so it reflects whichever controller was
        /// written last.
        /// </summary>
        private Boolean vxm_WriteBacklash(int cont_, Boolean enable_)
        {
            byte mData = 0;
            string mCommand = "";

            try
            {
                if (!pStageUi.g_ComPort[cont_].IsOpen) { return false; }

                if (enable_)
                {
                    mData = 1;
                }
                else
                {
                    mData = 0;
                }
                mCommand = "B" + mData.ToString() + ",";

                delayBetweenCom(cont_);
                if (!pStageUi.g_ComPort[cont_].IsOpen) { return false; }
                if (!com_ClearPortOutBuffer(cont_)) { return false; };

                pStageUi.g_ComPort[cont_].Write(mCommand);

                QueryPerformanceCounter(out p_VxmComCounts[cont_]);
                pStageTrouble.AddSend(mCommand);
                pStageTrouble.IncWriteCount();

                pStageUi.g_BacklashActive = enable_;

                return true;
            }
            catch (Exception)
            {
                uUtility.ShowErrorMessage("An error occurred while writing the linear stage controller " + (cont_ + 1).ToString() + " backlash compensation.", "", "Write Backlash Compensation", true);
                return false;
            }
        }

        /// <summary>
        /// Sends the fixed command "setI7,". cont_ only selects which port receives it.
        /// </summary>
        private bool vxm_SetUserInputs(int cont_)
        {
            string mCommand = "";

            try
            {
                if (!pStageUi.g_ComPort[cont_].IsOpen) { return false; }

                mCommand = "setI7,";

                delayBetweenCom(cont_);
                if (!pStageUi.g_ComPort[cont_].IsOpen) { return false; }
                if (!com_ClearPortOutBuffer(cont_)) { return false; };

                pStageUi.g_ComPort[cont_].Write(mCommand);

                QueryPerformanceCounter(out p_VxmComCounts[cont_]);
                pStageTrouble.AddSend(mCommand);
                pStageTrouble.IncWriteCount();

                return true;
            }
            catch (Exception)
            {
                uUtility.ShowErrorMessage("An error occurred while setting the linear stage controller " + (cont_ + 1).ToString() + " user inputs.", "", "Set User Inputs", true);
                return false;
            }
        }
        /// <summary>
        /// Sends a bare "C" with no trailing comma. Along with vxm_SetLocal and vxm_ZeroAllRun, a
        /// failure here is also passed to pException.ProcessException after the dialog.
        /// </summary>
        private bool vxm_Clear(int cont_)
        {
            string mCommand = "";

            try
            {
                if (!pStageUi.g_ComPort[cont_].IsOpen) { return false; }

                mCommand = "C";

                delayBetweenCom(cont_);
                if (!pStageUi.g_ComPort[cont_].IsOpen) { return false; }
                if (!com_ClearPortOutBuffer(cont_)) { return false; };

                pStageUi.g_ComPort[cont_].Write(mCommand);

                QueryPerformanceCounter(out p_VxmComCounts[cont_]);
                pStageTrouble.AddSend(mCommand);
                pStageTrouble.IncWriteCount();

                return true;
            }
            catch (Exception ex_)
            {
                uUtility.ShowErrorMessage("An error occurred while clearing the linear stage controller " + (cont_ + 1).ToString() + " program.", "", "Clear Program", true);
                pException.ProcessException(ex_, true);
                return false;
            }
        }

        /// <summary>
        /// Sends "rsm" and waits for one byte, and only "^" counts as success. Any other single
        /// byte returns false with no message, while a missing byte is reported through pMessages.
        /// </summary>
        private bool vxm_RunSaveMemory(int cont_) //nonvolatile memory
        {
            string mCommand = "";
            int mCount = 0;
            byte[] mPrompt = null;

            try
            {
                if (!pStageUi.g_ComPort[cont_].IsOpen) { return false; }

                mCommand = "rsm"; //save nonvolatile memory

                delayBetweenCom(cont_);
                if (!pStageUi.g_ComPort[cont_].IsOpen) { return false; }
                if (!com_ClearPortOutBuffer(cont_)) { return false; };
                if (!com_ClearPortInBuffer(cont_)) { return false; };

                pStageUi.g_ComPort[cont_].Write(mCommand);

                QueryPerformanceCounter(out p_VxmComCounts[cont_]);
                pStageTrouble.AddSend(mCommand);
                pStageTrouble.IncWriteCount();

                // One byte is enough because the only reply accepted below is the single character
                // "^".
                mCount = 1;
                mPrompt = new byte[mCount];

                com_WaitForReadBufferFilled(cont_, mCount);
                if (!pStageUi.g_ComPort[cont_].IsOpen) { return false; }
                int mBytes = pStageUi.g_ComPort[cont_].Read(mPrompt, 0, mCount);

                QueryPerformanceCounter(out p_VxmComCounts[cont_]);
                pStageTrouble.AddReceive(System.Text.Encoding.ASCII.GetString(mPrompt));
                pStageTrouble.IncReadCount();

                if (mBytes == mCount)
                {
                    if (System.Text.Encoding.ASCII.GetString(mPrompt) == "^")
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    pMessages.AddMessageInvoke("An incorrect number of bytes was received while reading the linear stage controller " + (cont_ + 1).ToString() + " ready prompt after saving nonvolatile memory.");
                    return false;
                }
            }
            catch (Exception)
            {
                uUtility.ShowErrorMessage("An error occurred while saving linear stage controller " + (cont_ + 1).ToString() + " memory.", "", "Save Nonvolatile Memory", true);
                return false;
            }
        }

        /// <summary>
        /// Sends "D". With stopJog_ true it writes only when p_Jogging[cont_] shows a jog as
        /// running; otherwise it returns false without writing, after the delay and the buffer
        /// clear have already run. With stopJog_ false the command is sent regardless and the jog
        /// flag is left alone.
        /// </summary>
        private bool vxm_Stop(int cont_, Boolean stopJog_)
        {
            string mCommand = "";

            try
            {
                if (!pStageUi.g_ComPort[cont_].IsOpen) { return false; }
                mCommand = "D";

                delayBetweenCom(cont_);
                if (!pStageUi.g_ComPort[cont_].IsOpen) { return false; }
                if (!com_ClearPortOutBuffer(cont_)) { return false; };

                // The flag is read after delayBetweenCom, so its value as it stands after the
                // delay decides whether the jog stop is sent.
                if (stopJog_ && !p_Jogging[cont_]) { return false; }
                pStageUi.g_ComPort[cont_].Write(mCommand);

                QueryPerformanceCounter(out p_VxmComCounts[cont_]);
                pStageTrouble.AddSend(mCommand);
                pStageTrouble.IncWriteCount();

                if (stopJog_)
                {
                    // Clearing p_Jogging makes a later jog-stop call return false instead of
                    // sending another "D". The jog stop count in pStageTrouble rises only for
                    // stops that were actually written.
                    p_Jogging[cont_] = false;
                    pStageTrouble.IncJogStopCount();
                }

                return true;
            }
            catch (Exception)
            {
                uUtility.ShowErrorMessage("An error occurred while stopping the controller " + (cont_ + 1).ToString() + " linear stages.", "", "Stop Linear Stages", true);
                return false;
            }
        }

        /// <summary>
        /// Sends "Q" with no trailing comma and reads no reply. On failure, both the dialog and
        /// pException.ProcessException run.
        /// </summary>
        private bool vxm_SetLocal(int cont_)
        {
            string mCommand = "";

            try
            {
                if (!pStageUi.g_ComPort[cont_].IsOpen) { return false; }

                mCommand = "Q";

                delayBetweenCom(cont_);
                if (!pStageUi.g_ComPort[cont_].IsOpen) { return false; }
                if (!com_ClearPortOutBuffer(cont_)) { return false; };

                pStageUi.g_ComPort[cont_].Write(mCommand);

                QueryPerformanceCounter(out p_VxmComCounts[cont_]);
                pStageTrouble.AddSend(mCommand);
                pStageTrouble.IncWriteCount();

                return true;
            }
            catch (Exception ex_)
            {
                uUtility.ShowErrorMessage("An error occurred while setting the linear stage controller " + (cont_ + 1).ToString() + " to local mode.", "", "Set Local Control Mode", true);
                pException.ProcessException(ex_, true);
                return false;
            }
        }

        /// <summary>
        /// Sends "F" with no trailing comma and reads no reply.
        /// </summary>
        private bool vxm_SetOnline(int cont_)
        {
            string mCommand = "";

            try
            {
                if (!pStageUi.g_ComPort[cont_].IsOpen) { return false; }

                mCommand = "F";

                delayBetweenCom(cont_);
                if (!pStageUi.g_ComPort[cont_].IsOpen) { return false; }
                if (!com_ClearPortOutBuffer(cont_)) { return false; };

                pStageUi.g_ComPort[cont_].Write(mCommand);

                QueryPerformanceCounter(out p_VxmComCounts[cont_]);
                pStageTrouble.AddSend(mCommand);
                pStageTrouble.IncWriteCount();

                return true;
            }
            catch (Exception)
            {
                uUtility.ShowErrorMessage("An error occurred while setting the linear stage controller " + (cont_ + 1).ToString() + " to online mode.", "", "Set Online Control Mode", true);
                return false;
            }
        }

        /// <summary>
        /// Sends "V," and maps the single reply byte case-sensitively: "B" to online_busy, "R" to
        /// online_ready, "b" to jog_moving and "J" to jog_not_moving. Any other byte returns false
        /// with status_ unchanged and no message. Exceptions here only add a pMessages entry; no
        /// dialog is shown and nothing goes to pException.
        /// </summary>
        private bool vxm_ReadStatus(int cont_, ref pStageUi.E_VxmStatus status_)
        {
            string mCommand = "";
            int mCount = 0;
            byte[] mPrompt = null;
            string mChar = "";

            try
            {
                if (!pStageUi.g_ComPort[cont_].IsOpen) { return false; }
                mCommand = "V,";

                delayBetweenCom(cont_);
                if (!pStageUi.g_ComPort[cont_].IsOpen) { return false; }
                if (!com_ClearPortOutBuffer(cont_)) { return false; };
                if (!com_ClearPortInBuffer(cont_)) { return false; };

                pStageUi.g_ComPort[cont_].Write(mCommand);

                QueryPerformanceCounter(out p_VxmComCounts[cont_]);
                pStageTrouble.AddSend(mCommand);
                pStageTrouble.IncWriteCount();

                mCount = 1;
                mPrompt = new byte[mCount];

                com_WaitForReadBufferFilled(cont_, mCount);

                if (!pStageUi.g_ComPort[cont_].IsOpen) { return false; }

                int mBytes = pStageUi.g_ComPort[cont_].Read(mPrompt, 0, mCount);

                QueryPerformanceCounter(out p_VxmComCounts[cont_]);
                pStageTrouble.AddReceive(System.Text.Encoding.ASCII.GetString(mPrompt));
                pStageTrouble.IncReadCount();

                if (mBytes == mCount)
                {
                    // ASCII decoding turns any byte above 127 into "?", which then falls to the
                    // unmatched branch.
                    mChar = System.Text.Encoding.ASCII.GetString(mPrompt);

                    if (mChar == "B")
                    {
                        status_ = pStageUi.E_VxmStatus.online_busy;
                        return true;
                    }
                    else if (mChar == "R")
                    {
                        status_ = pStageUi.E_VxmStatus.online_ready;
                        return true;
                    }
                    else if (mChar == "b")
                    {
                        status_ = pStageUi.E_VxmStatus.jog_moving;
                        return true;
                    }
                    else if (mChar == "J")
                    {
                        status_ = pStageUi.E_VxmStatus.jog_not_moving;
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    pMessages.AddMessageInvoke("An incorrect number of bytes was received while reading the linear stage controller " + (cont_ + 1).ToString() + " control mode.");
                    return false;
                }
            }
            catch (Exception)
            {
                pMessages.AddMessageInvoke("An unexpected serial com error occurred while reading the linear stage controller " + (cont_ + 1).ToString() + " control mode.");
                return false;
            }
        }

        /// <summary>
        /// Public query that sends "X," for stage_ 0 or "Y," for stage_ 1 and expects a nine-byte
        /// reply. Every "^" in the reply is removed before parsing, so the bytes "-0000250^" would
        /// become "-0000250" and give -250.
        /// </summary>
        public bool Vxm_ReadPosition(int cont_, int stage_, ref int pos_)
        {
            string mCommand = "";
            int mCount = 0;
            byte[] mPrompt = null;

            try
            {
                if (!pStageUi.g_ComPort[cont_].IsOpen) { return false; }
                switch (stage_) //axis as parameter
                {
                    case 0:
                        {
                            mCommand = "X,";
                        }
                        break;
                    case 1:
                        {
                            mCommand = "Y,";
                        }
                        break;
                }

                delayBetweenCom(cont_);
                if (!pStageUi.g_ComPort[cont_].IsOpen) { return false; }
                if (!com_ClearPortOutBuffer(cont_)) { return false; };
                if (!com_ClearPortInBuffer(cont_)) { return false; };

                pStageUi.g_ComPort[cont_].Write(mCommand);

                QueryPerformanceCounter(out p_VxmComCounts[cont_]);
                pStageTrouble.AddSend(mCommand);
                pStageTrouble.IncWriteCount();

                // Nine bytes are requested in one Read call, which can return fewer than nine. The
                // count check below rejects a reply that was still arriving when Read returned.
                mCount = 9;
                mPrompt = new byte[mCount];

                com_WaitForReadBufferFilled(cont_, mCount);
                if (!pStageUi.g_ComPort[cont_].IsOpen) { return false; }
                int mBytes = pStageUi.g_ComPort[cont_].Read(mPrompt, 0, mCount);

                QueryPerformanceCounter(out p_VxmComCounts[cont_]);
                pStageTrouble.AddReceive(System.Text.Encoding.ASCII.GetString(mPrompt));
                pStageTrouble.IncReadCount();

                if (mBytes == mCount)
                {
                    if (int.TryParse(System.Text.Encoding.ASCII.GetString(mPrompt).Replace("^", ""), out pos_))
                    {
                        return true;
                    }
                    else
                    {
                        pMessages.AddMessageInvoke("An incorrect value was returned while reading the controller " + (cont_ + 1).ToString() + " linear stage " + (stage_ + 1).ToString() + " position.");
                        return false;
                    }
                }
                else
                {
                    pMessages.AddMessageInvoke("An incorrect number of bytes was received while reading the controller " + (cont_ + 1).ToString() + " linear stage " + (stage_ + 1).ToString() + " position.");
                    return false;
                }
            }
            catch (Exception)
            {
                // As in vxm_ReadStatus, failures here go only to pMessages, so a failing position
                // read raises no dialog.
                pMessages.AddMessageInvoke("An error occurred while reading the controller " + (cont_ + 1).ToString() + " linear stage " + (stage_ + 1).ToString() + " position.");
                return false;
            }
        }

        /// <summary>
        /// Builds one command that zeroes both stage positions and runs it. The loop appends
        /// "IA1M-0," and "IA2M-0,", and "R," closes it, giving "IA1M-0,IA2M-0,R,". The stage count
        /// is fixed at two whatever cont_ is, and no reply is read even though the input buffer is
        /// cleared.
        /// </summary>
        private bool vxm_ZeroAllRun(int cont_)
        {
            int mCount = 0;
            string mCommand = "";

            try
            {
                if (!pStageUi.g_ComPort[cont_].IsOpen) { return false; }
                mCount = 0;
                for (mCount = 0; mCount < 2; mCount++)
                {
                    mCommand = mCommand + "IA" + (mCount + 1).ToString() + "M-0,";
                }

                mCommand += "R,";

                delayBetweenCom(cont_);
                if (!pStageUi.g_ComPort[cont_].IsOpen) { return false; }
                if (!com_ClearPortOutBuffer(cont_)) { return false; };
                if (!com_ClearPortInBuffer(cont_)) { return false; };

                pStageUi.g_ComPort[cont_].Write(mCommand);

                QueryPerformanceCounter(out p_VxmComCounts[cont_]);
                pStageTrouble.AddSend(mCommand);
                pStageTrouble.IncWriteCount();

                return true;
            }
            catch (Exception ex_)
            {
                uUtility.ShowErrorMessage("An error occurred while setting the linear stage controller " + (cont_ + 1).ToString() + " to local mode.", "", "Set Local Control", true);
                pException.ProcessException(ex_, true);
                return false;
            }
        }
        /// <summary>
        /// Builds the whole homing program for one stage as a single comma-separated string ending
        /// in "R," and writes it in one call. No reply is read, so true only means the program was
        /// written; its completion is not waited for here.
        /// </summary>
        private bool vxm_LimitZeroRun(int cont_, int stage_)
        {
            string mCommand = "";

            int mTemp = 0;
            string mSpeedS = "";

            int mPitch = 0;
            string mPitchS = "";

            string mInv = "";

            try
            {
                if (!pStageUi.g_ComPort[cont_].IsOpen) { return false; }

                // The fast-approach speed is the setup value matching g_OnlineSpeed. If
                // g_OnlineSpeed is none of low, med or high, mTemp stays 0 and "M0" is sent as the
                // speed. vxm_MovePosRun and vxm_MoveIncRun choose their speed the same way.
                switch (pStageUi.g_OnlineSpeed)
                {
                    case pStageUi.E_OnlineSpeed.low:
                        {
                            mTemp = pStageSetup.g_OnlineLow;
                        }
                        break;
                    case pStageUi.E_OnlineSpeed.med:
                        {
                            mTemp = pStageSetup.g_OnlineMed;
                        }
                        break;
                    case pStageUi.E_OnlineSpeed.high:
                        {
                            mTemp = pStageSetup.g_OnlineHi;
                        }
                        break;
                }
                mSpeedS = mTemp.ToString();

                // The quotient of STEPS_PER_REV and this stage's pitch value, rounded to a whole
                // number and cast to int, becomes the slow-approach speed.
                mPitch = (int)Math.Round(pStageSetup.STEPS_PER_REV / pStageSetup.g_PitchVal[cont_, stage_], 0);
                mPitchS = mPitch.ToString();

                // With inverted homing the axis seeks the opposite limit ("M0" instead of "M-0").
                // The 100-step back-off below moves away from whichever limit is sought.
                if (pStageSetup.g_InvHome[cont_, stage_])
                {
                    mInv = "M0";
                }
                else
                {
                    mInv = "M-0"; //default is M-0
                }

                // Homing sequence: a fast move to the limit, a 100-step back-off away from the
                // limit, a slow move back to the limit at the pitch-derived speed, and then
                // zeroing the position register with IA<n>M-0. The order matters: the back-off has
                // to come before the slow approach so the switch is re-triggered at low speed.
                mCommand = mCommand + "S" + (stage_ + 1).ToString() + "M" + mSpeedS + ",";
                // For stage_ 0 with normal homing, a selected speed of 2000 and a pitch-derived
                // speed of 400, the finished string is
                // "S1M2000,I1M-0,S1M400,I1M<backup>,I1M-0,IA1M-0,R,", where <backup> is
                // HOME_BACKUP_STEPS.
                mCommand = mCommand + "I" + (stage_ + 1).ToString() + mInv + ",";
                mCommand = mCommand + "S" + (stage_ + 1).ToString() + "M" + mPitchS + ",";
                // The back-off sign is taken straight from g_InvHome, not from mInv. Normal homing
                // pairs the seek "M-0" with "M<steps>", and inverted homing pairs "M0" with
                // "M-<steps>".
                mCommand = mCommand + "I" + (stage_ + 1).ToString() + (pStageSetup.g_InvHome[cont_, stage_] ? "M-" : "M") + pStageUi.HOME_BACKUP_STEPS.ToString() + ",";
                mCommand = mCommand + "I" + (stage_ + 1).ToString() + mInv + ",";
                mCommand = mCommand + "IA" + (stage_ + 1).ToString() + "M-0,";

                mCommand += "R,";

                delayBetweenCom(cont_);
                if (!pStageUi.g_ComPort[cont_].IsOpen) { return false; }
                if (!com_ClearPortOutBuffer(cont_)) { return false; };
                if (!com_ClearPortInBuffer(cont_)) { return false; };

                pStageUi.g_ComPort[cont_].Write(mCommand);

                QueryPerformanceCounter(out p_VxmComCounts[cont_]);
                pStageTrouble.AddSend(mCommand);
                pStageTrouble.IncWriteCount();

                return true;
            }
            catch (Exception)
            {
                uUtility.ShowErrorMessage("An error occurred while moving each controller " + (cont_ + 1).ToString() + " linear stage to its limit switch and zeroing the position register.", "", "Perform Limit Home", true);
                return false;
            }
        }

        /// <summary>
        /// Sends a speed setting followed by an absolute move and "R,", so stage_ 0, speed 2000 and
        /// pos_ -500 give "S1M2000,IA1M-500,R,". The method returns as soon as the text is written,
        /// without waiting for the move to finish.
        /// </summary>
        private bool vxm_MovePosRun(int cont_, int stage_, int pos_)
        {
            string mCommand = "";

            int mTemp = 0;
            string mSpeedS = "";

            try
            {
                if (!pStageUi.g_ComPort[cont_].IsOpen) { return false; }

                switch (pStageUi.g_OnlineSpeed)
                {
                    case pStageUi.E_OnlineSpeed.low:
                        {
                            mTemp = pStageSetup.g_OnlineLow;
                        }
                        break;
                    case pStageUi.E_OnlineSpeed.med:
                        {
                            mTemp = pStageSetup.g_OnlineMed;
                        }
                        break;
                    case pStageUi.E_OnlineSpeed.high:
                        {
                            mTemp = pStageSetup.g_OnlineHi;
                        }
                        break;
                }

                mSpeedS = mTemp.ToString();

                mCommand = mCommand + "S" + (stage_ + 1).ToString() + "M" + mSpeedS + ",";
                mCommand = mCommand + "IA" + (stage_ + 1).ToString() + "M" + pos_.ToString() + ",";

                mCommand += "R,";

                delayBetweenCom(cont_);
                if (!pStageUi.g_ComPort[cont_].IsOpen) { return false; }
                if (!com_ClearPortOutBuffer(cont_)) { return false; };
                if (!com_ClearPortInBuffer(cont_)) { return false; };

                pStageUi.g_ComPort[cont_].Write(mCommand);

                QueryPerformanceCounter(out p_VxmComCounts[cont_]);
                pStageTrouble.AddSend(mCommand);
                pStageTrouble.IncWriteCount();

                return true;
            }
            catch (Exception)
            {
                uUtility.ShowErrorMessage("An error occurred while moving the controller " + (cont_ + 1).ToString() + " linear stage " + (stage_ + 1).ToString() + " to position " + pos_.ToString() + ".", "", "Move Stage", true);
                return false;
            }
        }

        /// <summary>
        /// Sends a relative move of steps_ in the direction chosen by positive_, so stage_ 0, speed
        /// 2000, steps_ 200 and positive_ false give "S1M2000,I1M-200,R,". The direction comes from
        /// positive_, and steps_ is written as given.
        /// </summary>
        private bool vxm_MoveIncRun(int cont_, int stage_, int steps_, Boolean positive_, Boolean jog_)
        {
            string mCommand = "";

            int mTemp = 0;
            string mSpeedS = "";

            try
            {
                if (!pStageUi.g_ComPort[cont_].IsOpen) { return false; }

                switch (pStageUi.g_OnlineSpeed)
                {
                    case pStageUi.E_OnlineSpeed.low:
                        {
                            mTemp = pStageSetup.g_OnlineLow;
                        }
                        break;
                    case pStageUi.E_OnlineSpeed.med:
                        {
                            mTemp = pStageSetup.g_OnlineMed;
                        }
                        break;
                    case pStageUi.E_OnlineSpeed.high:
                        {
                            mTemp = pStageSetup.g_OnlineHi;
                        }
                        break;
                }

                mSpeedS = mTemp.ToString();

                if (positive_)
                {
                    mCommand = mCommand + "S" + (stage_ + 1).ToString() + "M" + mSpeedS + ",";
                    mCommand = mCommand + "I" + (stage_ + 1).ToString() + "M" + steps_.ToString() + ",";
                }
                else
                {
                    mCommand = mCommand + "S" + (stage_ + 1).ToString() + "M" + mSpeedS + ",";
                    mCommand = mCommand + "I" + (stage_ + 1).ToString() + "M-" + steps_.ToString() + ",";
                }
                mCommand += "R,";
                delayBetweenCom(cont_);
                if (!pStageUi.g_ComPort[cont_].IsOpen) { return false; }
                if (!com_ClearPortOutBuffer(cont_)) { return false; };
                if (!com_ClearPortInBuffer(cont_)) { return false; };

                // For jog moves the stop latch is read just before writing. If
                // p_JogStopLatch[cont_] is set, the move is dropped and false is returned, so no
                // jog starts while that controller's latch is set. Non-jog moves ignore the latch.
                if (jog_ && p_JogStopLatch[cont_]) { return false; }

                pStageUi.g_ComPort[cont_].Write(mCommand);

                QueryPerformanceCounter(out p_VxmComCounts[cont_]);
                pStageTrouble.AddSend(mCommand);
                pStageTrouble.IncWriteCount();

                // p_Jogging is set only after a successful write. vxm_Stop reads this flag to
                // decide whether a jog stop needs sending, and clears it again when it sends one.
                if (jog_)
                {
                    p_Jogging[cont_] = true;
                    pStageTrouble.IncJogStartCount();
                }

                return true;
            }
            catch (Exception)
            {
                uUtility.ShowErrorMessage("An error occurred while moving the controller " + (cont_ + 1).ToString() + " linear stage " + (stage_ + 1).ToString() + " by " + steps_.ToString() + " steps.", "", "Increment Linear Stage", true);
                return false;
            }
        }
    }
}
