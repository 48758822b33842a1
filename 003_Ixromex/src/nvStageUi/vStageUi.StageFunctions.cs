/*
 * Drives one or two stage controllers over serial ports from the stage form. Control handlers
 * first gate each action through CheckControllerReady, then call stage_ methods that wrap vxm_
 * commands and mark the controller busy in p_StageFunctionInProgress, which their finally blocks
 * clear. Moves that finish later record which stage position to read in p_ReadStagePos and arm a
 * per-controller timer that polls the port for a single reply byte. When that byte arrives,
 * checkForReadyPrompt stops polling, reads the requested positions and, while a move sequence
 * runs, starts the next move by its sequence index. Controller and stage indices run from 0 to 1
 * throughout.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Matrox.MatroxImagingLibrary;

using Ixromex;
using Ixromex.nuUtility;

using Ixromex.npStageUi;
using Ixromex.npStageSetup;
using Ixromex.npStageAdv;
using Ixromex.npMessages;
using Ixromex.npStageTrouble;
using Ixromex.npUserPref;
using Ixromex.npException;

namespace Ixromex.nvStageUi
{
    internal partial class vStageUi : Form
    {
        #region Ready Prompt

        // Should be called after any stage motion function.
        //
        private void startCheckingForReadyPrompt(int cont_)
        {
            // Arms the wait for one controller in three steps that stopCheckingForReadyPrompt
            // undoes. The flag makes CheckControllerReady refuse commands when its ready-prompt
            // check is on. The zero ReadTimeout stops port reads from waiting for data. The timer
            // then polls the port.
            try
            {
                p_WaitingForReadyPrompt[cont_] = true;
                pStageUi.g_ComPort[cont_].ReadTimeout = 0;
                p_tmrCheckForReadyPrompt[cont_].Enabled = true;

                // Check immediately.
                //
                switch (cont_)
                {
                    // Calling the tick handler directly handles a reply that is already buffered,
                    // instead of waiting one timer interval.
                    case 0: p_tmrCheckForReadyPromptCont0_Tick(null, null); break;
                    case 1: p_tmrCheckForReadyPromptCont1_Tick(null, null); break;
                }
            }
            catch (Exception)
            {
                uUtility.ShowErrorMessage("An error occurred while waiting for the ready prompt from the linear stage controller.", "", "Ready Prompt Wait", true);
            }
        }
        /// <summary>
        /// One timer handler per controller maps onto the shared routine by index; sender and e are
        /// ignored, so startCheckingForReadyPrompt passes null for both.
        /// </summary>
        private void p_tmrCheckForReadyPromptCont0_Tick(object sender, EventArgs e)
        {
            checkForReadyPrompt(0);
        }
        private void p_tmrCheckForReadyPromptCont1_Tick(object sender, EventArgs e)
        {
            checkForReadyPrompt(1);
        }

        /// <summary>
        /// Reads at most one byte per call. Nothing happens until a byte is buffered, and any byte
        /// received ends the wait, whether or not it is the ready character. On the ready character
        /// it reads the stage positions requested in p_ReadStagePos, clears that request and,
        /// during a move sequence, starts the next move.
        /// </summary>
        private void checkForReadyPrompt(int cont_)
        {
            int numChars = 1;
            byte[] com = null;
            string errStr = "";
            bool jblSuccess = false;
            int si, sj;
            bool moveStarted = false;

            try
            {
                // Check if the port got closed.
                //
                if (!pStageUi.g_ComPort[cont_].IsOpen)
                {
                    // A closed port can never deliver the prompt, so polling stops and the pending
                    // position read is dropped.
                    stopCheckingForReadyPrompt(cont_);
                    p_ReadStagePos[cont_] = e_ReadPos.none;
                    return;
                }

                // Returning without reading leaves the timer enabled, so the next tick checks
                // again.
                if (pStageUi.g_ComPort[cont_].BytesToRead < numChars) return;

                com = new byte[numChars];
                int nBytes = pStageUi.g_ComPort[cont_].Read(com, 0, numChars);

                QueryPerformanceCounter(out p_VxmComCounts[cont_]);

                // Every received byte is logged and counted in the trouble log before it is
                // checked, so unexpected replies show up there too.
                pStageTrouble.AddReceive(Encoding.ASCII.GetString(com));
                pStageTrouble.IncReadCount();

                // Polling stops before the byte is validated, so a short read or an unexpected
                // character also ends the wait and clears p_WaitingForReadyPrompt; nothing here
                // re-arms the timer.
                stopCheckingForReadyPrompt(cont_);

                // SerialPort.Read can return fewer bytes than requested; with numChars at 1, that
                // means no byte arrived.
                if (nBytes < numChars)
                {
                    pMessages.AddMessageInvoke("An incorrect number of bytes was received while waiting for the controller " + (cont_ + 1).ToString() + " linear stage ready prompt.");
                    return;
                }

                errStr = Encoding.ASCII.GetString(com);

                // Vxm responds with "^" when a move is complete.
                //
                if (com[0] == 94)
                {
                    // Silent check (displayMsg_ false) that the port is still open, the controller
                    // is not in local mode and no stage function is running before more commands
                    // go out. The ready-prompt flag was already cleared above, so that check
                    // passes here. On failure the requested position read is dropped.
                    jblSuccess = CheckControllerReady(cont_, true, true, true, true, true, false, "Linear Stage Jog");
                    if (!jblSuccess)
                    {
                        p_ReadStagePos[cont_] = e_ReadPos.none;
                        return;
                    }

                    // Reads the position or positions requested by the move that just finished.
                    // For all, stage 1 is read only if the stage 0 read succeeded. Each successful
                    // read also updates that stage's group box caption.
                    switch (p_ReadStagePos[cont_])
                    {
                        case e_ReadPos.stage0:
                            jblSuccess = stage_ReadPosition(cont_, 0);
                            break;
                        case e_ReadPos.stage1:
                            jblSuccess = stage_ReadPosition(cont_, 1);
                            break;
                        case e_ReadPos.all:
                            jblSuccess = stage_ReadPosition(cont_, 0);
                            if (jblSuccess) jblSuccess = stage_ReadPosition(cont_, 1);
                            break;
                        case e_ReadPos.none:
                            break;
                    }

                    // Cleared so that a later prompt with no new request reads nothing.
                    p_ReadStagePos[cont_] = e_ReadPos.none;


                    // Sequence step. p_MoveSeqOrder[controller, stage] holds each stage's place in
                    // the sequence. The enabled entry whose _index equals p_MoveSeqIndex is
                    // started on its own controller si, which need not be cont_. That move arms
                    // its own ready-prompt wait, and its arrival brings control back here. For
                    // example, with p_MoveSeqIndex at 1 and entry [1,0] holding index 1,
                    // controller 2 stage 1 moves and the index becomes 2.
                    if (p_MoveSeqInProgress)
                    {
                        for (si = 0; si < 2; si++)
                        {
                            for (sj = 0; sj < 2; sj++)
                            {
                                if ((p_MoveSeqOrder[si, sj]._index == p_MoveSeqIndex) && (p_MoveSeqOrder[si, sj]._enabled))
                                {
                                    moveStarted = true;

                                    switch (p_MoveSeqType)
                                    {
                                        case e_MoveType.limitHome:
                                            // goHome targets step 0, and goLoc targets the step
                                            // count g_LocSteps holds for this stage at location
                                            // p_MoveSeqLoc. Any other move type starts nothing,
                                            // and jblSuccess keeps the result of the position
                                            // read.
                                            jblSuccess = stage_ClearLimitZeroRun(si, sj);
                                            break;
                                        case e_MoveType.goHome:
                                            jblSuccess = stage_ClearMovePosRun(si, sj, 0);
                                            break;
                                        case e_MoveType.goLoc:
                                            jblSuccess = stage_ClearMovePosRun(si, sj, pStageUi.g_LocSteps[si, sj, p_MoveSeqLoc]);
                                            break;
                                    }

                                    // Returning after one started move means the sequence advances
                                    // one stage per ready prompt. A failure ends the sequence and
                                    // reports the controller, stage and index counted from one.
                                    if (jblSuccess) p_MoveSeqIndex++;
                                    else
                                    {
                                        p_MoveSeqInProgress = false;
                                        uUtility.ShowInfoMessage("There was a problem moving the controller " + (si + 1).ToString() + " linear stage " + (sj + 1).ToString() + " at move index " + (p_MoveSeqIndex + 1).ToString() + ".", "Linear Stage Move");
                                    }

                                    return;
                                }
                            }
                        }

                        // No enabled entry matched the current index, so the sequence ends. The
                        // home-set flag is then saved whatever p_MoveSeqType is, not only after
                        // homing.
                        if (!moveStarted)
                        {
                            p_MoveSeqInProgress = false;
                            pStageUi.SetIni_HomeSet(true);
                        }
                    }
                }
                else
                {
                    // Any other byte is only reported to the message log. The wait has already
                    // been stopped and no retry is made.
                    pMessages.AddMessageInvoke("The character " + errStr + " was received while waiting for the controller " + (cont_ + 1).ToString() + " linear stage ready prompt.");

                    // When a home command is entered, Vxm sends "?" signifying that
                    // the home limit was already active.  If the focus is not returned
                    // to the stage UI, the UI will not update because "?" does not fire
                    // a control change event.  Hence, just return the focus here.
                    //
                    if (string.Equals(errStr, "?", StringComparison.OrdinalIgnoreCase))
                    {
                        Focus();
                    }
                }
            }
            catch (Exception e)
            {
                pException.ProcessException(e, true);
            }
        }
        /// <summary>
        /// Disarms the wait for one controller and restores a 2000 ms read timeout, so later reads
        /// on the port wait up to two seconds for data.
        /// </summary>
        private void stopCheckingForReadyPrompt(int cont_)
        {
            try
            {
                p_tmrCheckForReadyPrompt[cont_].Enabled = false;
                pStageUi.g_ComPort[cont_].ReadTimeout = 2000;
                p_WaitingForReadyPrompt[cont_] = false;
            }
            catch (Exception e)
            {
                pException.ProcessException(e, true);
            }
        }
        #endregion








        #region Stage Functions

        // The Code and Data registers are not checked after the connection,
        // clear, and set local commands since they are not needed.
        //
        private void stage_Connect(int cont_)
        {
            // Toggles the connection. An open port gets stop, clear and local commands and a
            // status read, then is closed. A closed port is set up, opened and given the same
            // commands. The status read fills g_VxmStatus, which CheckControllerReady uses to
            // detect local mode. The finally block clears the busy flag on every path, including
            // the early returns that happen before it was set.
            bool success = false;

            try
            {
                // If an error occurred while reading the stage List.ini file then
                // the port name is just set to "".
                // 
                if (pStageSetup.g_ComPortName[cont_] == "")
                {
                    // With no port name, only a closed port prompts the user; an open port is left
                    // untouched and nothing is toggled.
                    if (!pStageUi.g_ComPort[cont_].IsOpen)
                    {
                        uUtility.ShowInfoMessage("Please select the linear stage controller com port.", "Linear Stage Connection");
                    }
                    return;
                }


                // Just in case a Ready Prompt timeout occurred.
                //
                stopCheckingForReadyPrompt(cont_);

                // Close the port.
                //
                if (pStageUi.g_ComPort[cont_].IsOpen)
                {
                    p_StageFunctionInProgress[cont_] = true;

                    success = vxm_Stop(cont_, false);
                    if (success) success = vxm_Clear(cont_);
                    success = vxm_SetLocal(cont_);
                    if (success) success = vxm_ReadStatus(cont_, ref pStageUi.g_VxmStatus[cont_]);

                    // The port is closed whatever the command results were, and the display is
                    // updated afterwards to show the closed state.
                    com_ClosePort(cont_);
                    displayConnectionStatus(cont_);
                    displayControlMode(cont_);
                }

                // Open the port.
                //
                else
                {
                    // The button click handler checks the status, so do not need it here.
                    //
                    success = com_SetupPort(cont_);
                    // A failed setup or open returns before the busy flag is set.
                    if (!success) return;

                    success = com_OpenPort(cont_);
                    if (!success) return;

                    p_StageFunctionInProgress[cont_] = true;

                    // Clear and set local.
                    //
                    if (success) success = vxm_Stop(cont_, false);
                    if (success) success = vxm_Clear(cont_);
                    if (success) success = vxm_SetLocal(cont_);
                    if (success) success = vxm_ReadStatus(cont_, ref pStageUi.g_VxmStatus[cont_]);

                    // Close and return on failure.
                    //
                    if (!success)
                    {
                        com_ClosePort(cont_);
                        return;
                    }

                    displayConnectionStatus(cont_);
                    displayControlMode(cont_);


                    // Make sure the variables are initialized.
                    //
                    p_KeyDownInProgress = false;
                    p_JogStartInProgress[cont_] = false;
                    p_Jogging[cont_] = false;
                    p_JogStopLatch[cont_] = false;
                }
            }
            catch (Exception e)
            {
                pException.ProcessException(e, true);
            }
            finally
            {
                p_StageFunctionInProgress[cont_] = false;
            }
        }
        private void stage_SetLocalControl(int cont_)
        {
            bool success = false;

            try
            {
                // Sends stop, clear and local commands, then reads the status back into
                // g_VxmStatus, which CheckControllerReady uses to tell local mode from online. The
                // mode display updates only if the status read succeeded.
                p_StageFunctionInProgress[cont_] = true;

                success = vxm_Stop(cont_, false);
                if (success) success = vxm_Clear(cont_);
                success = vxm_SetLocal(cont_);
                if (success) success = vxm_ReadStatus(cont_, ref pStageUi.g_VxmStatus[cont_]);

                if (success) displayControlMode(cont_);
            }
            catch (Exception e)
            {
                pException.ProcessException(e, true);
            }
            finally
            {
                p_StageFunctionInProgress[cont_] = false;
            }
        }
        private void stage_SetOnlineControl(int cont_)
        {
            bool success = false;

            try
            {
                // Same sequence as stage_SetLocalControl but with the online command; after the
                // status read, the backlash setting is written with false. The display updates
                // only when every step succeeded.
                p_StageFunctionInProgress[cont_] = true;

                success = vxm_Stop(cont_, false);
                if (success) success = vxm_Clear(cont_);
                success = vxm_SetOnline(cont_);
                if (success) success = vxm_ReadStatus(cont_, ref pStageUi.g_VxmStatus[cont_]);
                if (success) success = vxm_WriteBacklash(cont_, false);

                if (success) displayControlMode(cont_);
            }
            catch (Exception e)
            {
                pException.ProcessException(e, true);
            }
            finally
            {
                p_StageFunctionInProgress[cont_] = false;
            }
        }
        public bool Stage_ReadAllMotorSizes(int cont_)
        {
            int i = 0;
            bool success = false;
            int size = 0;

            try
            {
                // Reads both motors' sizes into g_MotorSize[cont_, 0..1], casting the controller's
                // integer to E_MotorSize. After the first failed read, the later reads are skipped
                // and false is returned.
                success = true;
                p_StageFunctionInProgress[cont_] = true;

                for (i = 0; i < 2; i++)
                {
                    if (success) success = vxm_ReadMotorSize(cont_, i, ref size);
                    pStageSetup.g_MotorSize[cont_, i] = (pStageSetup.E_MotorSize)size;
                }

                return success;
            }
            catch (Exception e)
            {
                pException.ProcessException(e, true);
                return false;
            }
            finally
            {
                p_StageFunctionInProgress[cont_] = false;
            }
        }
        public bool Stage_ReadControllerMode(int cont_)
        {
            byte mode = 0;

            try
            {
                p_StageFunctionInProgress[cont_] = true;

                // Bits 1 and 2 of the mode byte hold the direction inversion of stages 0 and 1,
                // the same positions that Stage_WriteAll sets. The globals change only when the
                // read succeeds.
                bool success = vxm_ReadControllerMode(cont_, ref mode);

                if (success)
                {
                    pStageSetup.g_InvDirection[cont_, 0] = uUtility.IsByteBitSet(mode, 1);
                    pStageSetup.g_InvDirection[cont_, 1] = uUtility.IsByteBitSet(mode, 2);
                }

                return success;
            }
            catch (Exception e)
            {
                pException.ProcessException(e, true);
                return false;
            }
            finally
            {
                p_StageFunctionInProgress[cont_] = false;
            }
        }

        // The stages should have been checked before calling this function.
        //
        public bool Stage_ReadAllJogSpeeds(int cont_)
        {
            int i = 0;
            bool success = false;
            int speed = 0;

            try
            {
                // For each motor, reads the primary and then the secondary jog speed into
                // g_JogPrim and g_JogSec. A failed read skips every later read, and the method
                // returns false.
                success = true;
                p_StageFunctionInProgress[cont_] = true;


                for (i = 0; i < 2; i++)
                {
                    if (success) success = vxm_ReadJogSpeedPrimary(cont_, i, ref speed);
                    pStageSetup.g_JogPrim[cont_, i] = speed;

                    if (success) success = vxm_ReadJogSpeedSecondary(cont_, i, ref speed);
                    pStageSetup.g_JogSec[cont_, i] = speed;
                }

                return success;
            }
            catch (Exception e)
            {
                pException.ProcessException(e, true);
                return false;
            }
            finally
            {
                p_StageFunctionInProgress[cont_] = false;
            }
        }

        // The status, code, home, data, and trouble registers are not checked
        // after the all write commands are complete since they are not needed.
        //
        public bool Stage_WriteAll(int cont_)
        {
            string baud = "";
            int i = 0;
            bool success = false;
            byte mode = 0x00;

            try
            {
                // Pushes the setup to the controller in a fixed order, skipping each step after
                // the first failure. The order is: clear, each motor's size and jog speeds, the
                // mode byte, the controller baud, and then the computer's own baud, so both ends
                // match again before the user-input defaults and the memory save are sent.
                p_StageFunctionInProgress[cont_] = true;


                // Clear Vxm's program buffer.
                //
                success = vxm_Clear(cont_);


                // Convert baud rate to Vxm value.
                //
                switch (pStageSetup.g_BaudCont)
                {
                // The rate goes to the controller as its thousands figure, so 19200 is sent as
                // "19". Any other g_BaudCont value leaves baud empty.
                case pStageSetup.E_Baud._9600: baud = "9"; break;
                case pStageSetup.E_Baud._19200: baud = "19"; break;
                case pStageSetup.E_Baud._38400: baud = "38"; break;
                }



                // Write motor size and jog speeds to Motor 1 and 2.
                //
                for (i = 0; i < 2; i++)
                {
                    if (success) success = vxm_WriteMotorSize(cont_, i, (int)pStageSetup.g_MotorSize[cont_, i]);
                    if (success) success = vxm_WriteJogSpeedPrimary(cont_, i, pStageSetup.g_JogPrim[cont_, i]);
                    if (success) success = vxm_WriteJogSpeedSecondary(cont_, i, pStageSetup.g_JogSec[cont_, i]);
                }


                // Build the controller mode string.
                //
                uUtility.SetByteBit(ref mode, 0, true);    // Use cjr codes.
                uUtility.SetByteBit(ref mode, 3, false);   // Dedicated sources.
                uUtility.SetByteBit(ref mode, 7, false);   // No baud.
                // Bits 1 and 2 carry the per-stage direction inversion that
                // Stage_ReadControllerMode reads back. Bit 0 and the fixed bits above are set
                // without checking a result; success is chained only from here on.
                if (success) success = uUtility.SetByteBit(ref mode, 1, pStageSetup.g_InvDirection[cont_, 0]);   // Stage 1 direction.
                if (success) success = uUtility.SetByteBit(ref mode, 2, pStageSetup.g_InvDirection[cont_, 1]);   // Stage 2 direction.
                if (success) success = uUtility.SetByteBit(ref mode, 6, false); // Limits on.


                // Write the mode.
                //
                if (success) success = vxm_WriteControllerMode(cont_, mode);


                // Write the baud rate.
                //
                if (success) success = vxm_WriteBaudRate(cont_, baud);


                // Store the baud rate in the List.ini file.
                //
                pStageSetup.SetIni_BaudComp(cont_, pStageSetup.g_BaudCont);


                // Set the computer's baud rate.
                //
                if (success) success = com_SetComputerBaudRate(cont_, true);


                // Set the user inputs to their defaults.
                //
                if (success) success = vxm_SetUserInputs(cont_);


                // Save to the controller's memory.
                //
                if (success) success = vxm_RunSaveMemory(cont_);

                return success;
            }
            catch (Exception e)
            {
                pException.ProcessException(e, true);
                return false;
            }
            finally
            {
                p_StageFunctionInProgress[cont_] = false;
            }
        }

        // The stages should have been checked before calling this function.
        //
        private bool stage_Stop(int cont_, bool stopJog_)
        {
            try
            {
                // Wraps vxm_Stop with the busy flag and passes stopJog_ through unchanged.
                p_StageFunctionInProgress[cont_] = true;
                return vxm_Stop(cont_, stopJog_);
            }
            catch (Exception e)
            {
                pException.ProcessException(e, true);
                return false;
            }
            finally
            {
                p_StageFunctionInProgress[cont_] = false;
            }
        }

        // The stages should have been checked before calling this function.
        //
        // Position is specified by stage_, not by si,sj so that the position
        // for both of the stages can always be read to determine the xy.
        //
        private bool stage_ReadPosition(int cont_, int stage_)
        {
            bool success = false;
            string text = "";

            try
            {
                // Reads the step count into g_ReadSteps[cont_, stage_]. On success, it shows the
                // count in that stage's group box after the configured stage name, e.g. "name
                // (1200)" for 1200 steps. A failed read leaves the caption unchanged.
                p_StageFunctionInProgress[cont_] = true;
                success = Vxm_ReadPosition(cont_, stage_, ref pStageUi.g_ReadSteps[cont_, stage_]);

                if (success)
                {
                    text = pStageSetup.g_StageName[cont_, stage_] + " (" + pStageUi.g_ReadSteps[cont_, stage_].ToString() + ")";

                    switch (cont_)
                    {
                    case 0:
                        switch (stage_)
                        {
                        case 0:
                            grpCont0Stage0.Text = text;
                            break;
                        case 1:
                            grpCont0Stage1.Text = text;
                            break;
                        }
                        break;
                    case 1:
                        switch (stage_)
                        {
                        case 0:
                            grpCont1Stage0.Text = text;
                            break;
                        case 1:
                            grpCont1Stage1.Text = text;
                            break;
                        }
                        break;
                    }
                }

                return success;
            }
            catch (Exception e)
            {
                pException.ProcessException(e, true);
                return false;
            }
            finally
            {
                p_StageFunctionInProgress[cont_] = false;
            }
        }

        private bool stage_ClearZeroAllRun(int cont_)
        {
            bool success = false;

            try
            {
                // Sends clear and then the zero-all run. Nothing here arms the ready-prompt wait,
                // so no position is read afterwards.
                p_StageFunctionInProgress[cont_] = true;
                success = vxm_Clear(cont_);
                if (success) success = vxm_ZeroAllRun(cont_);
                return success;
            }
            catch (Exception e)
            {
                pException.ProcessException(e, true);
                return false;
            }
            finally
            {
                p_StageFunctionInProgress[cont_] = false;
            }
        }

        private bool stage_ClearMoveIncRun(int cont_, int stage_, bool positive_, bool jog_)
        {
            bool success = false;
            int steps = 0;
            double stepsPerMm = 0.0;

            try
            {
                // 400 steps per turn divided by the pitch in mm gives steps per mm; with a pitch
                // of 2 mm, 200 steps per mm, so a 0.5 mm increment becomes 100 steps.
                stepsPerMm = pStageSetup.STEPS_PER_REV / pStageSetup.g_PitchVal[cont_, stage_];

                if (pStageUi.g_MoveType[cont_, stage_] == pStageUi.E_MoveType.jog)
                {
                    // Convert.ToInt32 rounds halves to the nearest even integer, so 100.5 steps
                    // become 100 and 101.5 become 102.
                    steps = Convert.ToInt32(pStageSetup.g_JogLimit * stepsPerMm);
                }
                else if (pStageUi.g_MoveType[cont_, stage_] == pStageUi.E_MoveType.increment)
                {
                    steps = Convert.ToInt32(pStageUi.g_Increment[cont_, stage_] * stepsPerMm);
                }

                p_StageFunctionInProgress[cont_] = true;
                success = true;


                // Backlash is written with false whenever it is enabled in setup or currently
                // active, so this move only ever sends the false setting.
                if (pStageSetup.g_BacklashEnable || pStageUi.g_BacklashActive)
                {
                    success = vxm_WriteBacklash(cont_, false);
                }

                // Must be set before the vxm_Clear call so that the ready prompt
                // can read the position after the move is complete.
                //
                switch (stage_)
                {
                    case 0: p_ReadStagePos[cont_] = e_ReadPos.stage0; break;
                    case 1: p_ReadStagePos[cont_] = e_ReadPos.stage1; break;
                    default: p_ReadStagePos[cont_] = e_ReadPos.none; break;
                }

                // The wait is armed only when the move command went out, so a failed send leaves
                // no timer running.
                if (success) success = vxm_Clear(cont_);
                if (success) success = vxm_MoveIncRun(cont_, stage_, steps, positive_, jog_);
                if (success) startCheckingForReadyPrompt(cont_);

                return success;
            }
            catch (Exception e)
            {
                pException.ProcessException(e, true);
                return false;
            }
            finally
            {
                p_StageFunctionInProgress[cont_] = false;
            }
        }

        private bool stage_ClearMovePosRun(int cont_, int stage_, int pos_)
        {
            bool success = false;

            try
            {
                // Sends a move of stage_ to step position pos_: 0 when homing, or a stored
                // location count. Backlash is written only when setup and the active state
                // disagree: true when it is enabled but inactive, false when it is disabled but
                // active. When the two match, nothing is sent.
                p_StageFunctionInProgress[cont_] = true;

                success = true;
                if (success)
                {
                    if (pStageSetup.g_BacklashEnable)
                    {
                        if (!pStageUi.g_BacklashActive) success = vxm_WriteBacklash(cont_, true);
                    }
                    else
                    {
                        if (pStageUi.g_BacklashActive) success = vxm_WriteBacklash(cont_, false);
                    }
                }

                // Must be set before the vxm_Clear call so that the ready prompt
                // can read the position after the move is complete.
                //
                switch (stage_)
                {
                    case 0: p_ReadStagePos[cont_] = e_ReadPos.stage0; break;
                    case 1: p_ReadStagePos[cont_] = e_ReadPos.stage1; break;
                }

                if (success) success = vxm_Clear(cont_);
                if (success) success = vxm_MovePosRun(cont_, stage_, pos_);
                if (success) startCheckingForReadyPrompt(cont_);

                return success;
            }
            catch (Exception e)
            {
                pException.ProcessException(e, true);
                return false;
            }
            finally
            {
                p_StageFunctionInProgress[cont_] = false;
            }
        }

        private bool stage_ClearLimitZeroRun(int cont_, int stage_)
        {
            bool success = false;

            try
            {
                // Uses the same backlash synchronisation and position request as
                // stage_ClearMovePosRun, then sends the limit-zero run for stage_. The position
                // read when the prompt arrives shows the stage's count after that run.
                p_StageFunctionInProgress[cont_] = true;

                success = true;
                if (success)
                {
                    if (pStageSetup.g_BacklashEnable)
                    {
                        if (!pStageUi.g_BacklashActive) success = vxm_WriteBacklash(cont_, true);
                    }
                    else
                    {
                        if (pStageUi.g_BacklashActive) success = vxm_WriteBacklash(cont_, false);
                    }
                }

                // Must be set before the vxm_Clear call so that the ready prompt
                // can read the position after the move is complete.
                //
                switch (stage_)
                {
                    case 0: p_ReadStagePos[cont_] = e_ReadPos.stage0; break;
                    case 1: p_ReadStagePos[cont_] = e_ReadPos.stage1; break;
                }

                if (success) success = vxm_Clear(cont_);
                if (success) success = vxm_LimitZeroRun(cont_, stage_); // Needed to determine the linear conversion.
                if (success) startCheckingForReadyPrompt(cont_);

                return success;
            }
            catch (Exception e)
            {
                pException.ProcessException(e, true);
                return false;
            }
            finally
            {
                p_StageFunctionInProgress[cont_] = false;
            }
        }
        #endregion










        #region Helper Functions

        private bool areAnyStagesEnabled(string title_)
        {
            int c = 0;
            int s = 0;
            bool enabled = false;

            try
            {
                // Scans the 2 by 2 grid of controllers and stages in g_EnableLinearStage. One
                // enabled stage is enough; otherwise an info box titled title_ is shown and false
                // is returned.
                for (c = 0; c < 2; c++)
                {
                    for (s = 0; s < 2; s++)
                    {
                        if (pStageSetup.g_EnableLinearStage[c, s]) enabled = true;
                    }
                }

                if (!enabled)
                {
                    uUtility.ShowInfoMessage("No linear stages are enabled in the Linear Stage Setup window.", title_);
                    return false;
                }

                return true;
            }
            catch (Exception e)
            {
                pException.ProcessException(e, true);
                return false;
            }
        }
        private bool areAnyStagesEnabledAndChecked(e_MoveType moveType_, string title_)
        {
            int c = 0;
            int s = 0;
            bool anyEnabledAndChecked = false;

            try
            {
                // Counts a stage when isStageEnabledAndChecked accepts it for moveType_. If none
                // qualifies, the message depends on whether moveType_ is a homing or a location
                // type. Any other type returns false with no message.
                for (c = 0; c < 2; c++)
                {
                    for (s = 0; s < 2; s++)
                    {
                        if (isStageEnabledAndChecked(moveType_, c, s)) anyEnabledAndChecked = true;
                    }
                }

                if (!anyEnabledAndChecked)
                {
                    switch (moveType_)
                    {
                        case e_MoveType.limitHome:
                        case e_MoveType.setHome:
                        case e_MoveType.goHome:
                            uUtility.ShowInfoMessage("There of no linear stages that are both enabled and checked for homing.", title_);
                            break;
                        case e_MoveType.setLoc:
                        case e_MoveType.goLoc:
                        case e_MoveType.goLocSeq:
                            uUtility.ShowInfoMessage("There of no linear stages that are both enabled and checked for locations.", title_);
                            break;
                    }

                    return false;
                }

                return true;
            }
            catch (Exception e)
            {
                pException.ProcessException(e, true);
                return false;
            }
        }
        private bool isStageEnabledAndChecked(e_MoveType moveType_, int cont_, int stage_)
        {
            bool check = false;

            try
            {
                // Homing types read the stage's check in g_HomeStage, and location types read it
                // in g_LocStage. Both that check and g_EnableLinearStage must be set. Any other
                // move type leaves check false.
                switch (moveType_)
                {
                    case e_MoveType.limitHome:
                    case e_MoveType.setHome:
                    case e_MoveType.goHome:
                        check = pStageAdv.g_HomeStage[cont_, stage_];
                        break;
                    case e_MoveType.setLoc:
                    case e_MoveType.goLoc:
                    case e_MoveType.goLocSeq:
                        check = pStageAdv.g_LocStage[cont_, stage_];
                        break;
                }

                if (pStageSetup.g_EnableLinearStage[cont_, stage_] && check) return true;
                else return false;
            }
            catch (Exception e)
            {
                pException.ProcessException(e, true);
                return false;
            }
        }

        // Call this before all functions that talk to the controller.
        //
        public bool CheckControllerReady(int cont_, bool checkPortOpen_, bool checkOnline_, bool checkStageFunction_, bool checkReadyPrompt_, bool checkMoveSeq_, bool displayMsg_, string title_)
        {
            try
            {
                // Runs the selected checks in this order: port open, not in local mode, no stage
                // function running, no ready prompt awaited, then move sequence. The first check
                // that fails returns false. Local mode is recognized by the jog_moving and
                // jog_not_moving statuses. With displayMsg_ false the checks run silently. A busy
                // controller is reported with the alarm sound and a log message rather than an
                // info box.
                if (checkPortOpen_)
                {
                    if (!pStageUi.g_ComPort[cont_].IsOpen)
                    {
                        if (displayMsg_) uUtility.ShowInfoMessage("The controller " + (cont_ + 1).ToString() + " com port is currently closed.", title_);
                        return false;
                    }
                }
                if (checkOnline_)
                {
                    if ((pStageUi.g_VxmStatus[cont_] == pStageUi.E_VxmStatus.jog_moving) || (pStageUi.g_VxmStatus[cont_] == pStageUi.E_VxmStatus.jog_not_moving))
                    {
                        if (displayMsg_) uUtility.ShowInfoMessage("The linear stage controller " + (cont_ + 1).ToString() + " is currently in local control mode.", title_);
                        return false;
                    }
                }
                if (checkStageFunction_)
                {
                    if (p_StageFunctionInProgress[cont_])
                    {
                        if (displayMsg_)
                        {
                            uUtility.PlayAlertSound(pUserPref.g_Alarm);
                            pMessages.AddMessageInvoke("The linear stage controller " + (cont_ + 1).ToString() + " is busy.\r\n\nPlease allow the action to complete and then try again.");
                            this.Focus();
                        }
                        return false;
                    }
                }
                if (checkReadyPrompt_)
                {
                    if (p_WaitingForReadyPrompt[cont_])
                    {
                        if(displayMsg_) uUtility.ShowInfoMessage("The previous linear stage controller " + (cont_ + 1).ToString() + " commands have not finished.\r\n\nPlease allow the commands to complete and then try again.", title_);
                        return false;
                    }
                }
                if (checkMoveSeq_)
                {
                    if (p_MoveSeqInProgress)
                    {
                        if (displayMsg_) uUtility.ShowInfoMessage("A move sequence is in progress.\r\n\nPlease allow the move sequence to complete and then try again.", title_);
                    }
                }

                return true;
            }
            catch (Exception e)
            {
                pException.ProcessException(e, true);
                return false;
            }
        }
        #endregion





















        #region Control Handlers

        private void btnConnectionCont0_Click(object sender, EventArgs e)
        {
            try
            {
                // The port-open and online checks are off because this button both opens and
                // closes the port. A busy controller or an awaited prompt blocks it. With
                // g_ConnectOnline set, the online handler runs next and makes its own checks.
                if (!CheckControllerReady(0, false, false, true, true, true, true, "Controller 1 Connection")) return;
                
                stage_Connect(0);
                if (pStageSetup.g_ConnectOnline) radOnlineCont0_Click(null, null);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }
        private void btnConnectionCont1_Click(object sender, EventArgs e)
        {
            try
            {
                // Same flow as btnConnectionCont0_Click, for controller index 1.
                if (!CheckControllerReady(1, false, false, true, true, true, true, "Controller 2 Connection")) return;

                stage_Connect(1);
                if (pStageSetup.g_ConnectOnline) radOnlineCont1_Click(null, null);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }
        private void radLocalCont0_Click(object sender, EventArgs e)
        {
            try
            {
                // Click is idle on local version.
                //
                if (!p_FormShown) return;

                // p_FormShown keeps the handler idle until the form is shown. checkOnline_ stays
                // on, so a controller already in local mode is not switched again.
                if (!CheckControllerReady(0, true, true, true, true, true, true, "Set Local Control Mode")) return;
                stage_SetLocalControl(0);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }
        private void radOnlineCont0_Click(object sender, EventArgs e)
        {
            try
            {
                // checkOnline_ is off here because leaving local mode is the purpose of this
                // handler.
                if (!CheckControllerReady(0, true, false, true, true, true, true, "Set Online Control Mode")) return;
                stage_SetOnlineControl(0);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }
        private void radLocalCont1_Click(object sender, EventArgs e)
        {
            try
            {
                // Click is idle on local version.
                //
                if (!p_FormShown) return;

                // Same checks as radLocalCont0_Click, for controller index 1.
                if (!CheckControllerReady(1, true, true, true, true, true, true, "Set Local Control Mode")) return;
                stage_SetLocalControl(1);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }
        private void radOnlineCont1_Click(object sender, EventArgs e)
        {
            try
            {
                // Same checks as radOnlineCont0_Click, for controller index 1.
                if (!CheckControllerReady(1, true, false, true, true, true, true, "Set Online Control Mode")) return;
                stage_SetOnlineControl(1);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }
        private void btnStop_Click(object sender, EventArgs e)
        {
            try
            {
                // Clearing the sequence flag first keeps the next ready prompt from starting
                // another sequence move. Both controllers then get the stop without any readiness
                // check, with stopJog_ false.
                p_MoveSeqInProgress = false;
                stage_Stop(0, false);
                stage_Stop(1, false);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }
        private void radLow_Click(object sender, EventArgs e)
        {
            // Each speed choice is stored through SetIni_OnlineSpeed; the low choice is ignored
            // until p_FormShown is set.
            if (!p_FormShown) return;
            pStageUi.SetIni_OnlineSpeed(pStageUi.E_OnlineSpeed.low);
        }
        private void radMed_Click(object sender, EventArgs e)
        {
            // The medium and high choices are stored the same way, without the p_FormShown test.
            pStageUi.SetIni_OnlineSpeed(pStageUi.E_OnlineSpeed.med);
        }
        private void radHigh_Click(object sender, EventArgs e)
        {
            pStageUi.SetIni_OnlineSpeed(pStageUi.E_OnlineSpeed.high);
        }

        #endregion
    }
}
