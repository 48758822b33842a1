/*
 * Handles the buttons, radio buttons and spinners that drive two controllers with two linear
 * stages each, and saves sixteen locations (0 to 15). Set, Go and Clear buttons for each location
 * call setLocation, goToLocation or SetIni_LocSet. setLocation checks readiness, asks the user,
 * reads positions and then saves the steps. goToLocation checks readiness and the location's set
 * flag, builds a move order, starts the first move and records its progress in the p_MoveSeq
 * fields. The same move buttons jog on press and release in jog mode, or step once per click in
 * increment mode. Each method returns early when g_MoveType names the other mode.
 */
using System;
using System.Windows.Forms;

using Ixromex.npStageUi;
using Ixromex.npMsgBox;
using Ixromex.npException;
using Ixromex.nuUtility;

namespace Ixromex.nvStageUi
    //========================================================================================================================
    //
    /// <summary>
    /// User interface for pStageUi.
    /// </summary>
    //========================================================================================================================
{
    internal partial class vStageUi : Form
    {
        //--------------------------------------------------------------------------------------------------------------------
        #region RecipeTable Set/Go To Location Button Event Handlers ----------------------------------------------------  
        //--------------------------------------------------------------------------------------------------------------------

        private void setLocation(int loc_)
        {
            // Saves the current positions of the checked stages as location loc_. The steps run in
            // a fixed order: at least one stage is checked, every controller involved is ready,
            // the user confirms, each checked stage is read, and then all steps are saved and the
            // location is flagged as set. boReady carries each check or read result forward. The
            // first false value returns before anything is written, so a failed read leaves the
            // stored location as it was.
            bool boReady = false;
            int i = 0;
            int j = 0;

            try
            {
                pMsgBox.E_Return DialogResult_ = pMsgBox.E_Return.cancel;

                // When areAnyStagesEnabledAndChecked returns false for the setLoc move type, the
                // method ends before any controller is queried or any dialog is shown.
                if (!areAnyStagesEnabledAndChecked(e_MoveType.setLoc, "Linear Stage Set Location"))
                    return;

                boReady = true;

                // A controller is checked for readiness only when at least one of its two stages
                // is enabled and checked for setLoc, so a controller with neither stage selected
                // cannot stop the save. Example: if only controller 1 stage 0 is checked,
                // controller 0 is skipped and CheckControllerReady(1, ...) alone decides.
                for (i = 0; i < 2; i++)
                {
                    if (isStageEnabledAndChecked(e_MoveType.setLoc, i, 0) || isStageEnabledAndChecked(e_MoveType.setLoc, i, 1)) //if this controller stage is enabled and in setLoc
                        if (boReady)
                            boReady = CheckControllerReady(i, true, true, true, true, true, true, "Set Location");

                    if (!boReady) //if a controller is not ready
                        return; //return without setting the location
                }

                //confirm
                DialogResult_ = pMsgBox.ShowformInvoke("Are you sure you want to set the location to the current " +
                    "linear stage positions?", "Set Location", pMsgBox.E_Buttons.okCancel, pMsgBox.E_AlertType.question,
                    pMsgBox.E_Default.button2, false, pMsgBox.E_DoNoShowType.deleteAllReg);

                // Any answer other than ok ends the method with nothing read or saved. The dialog
                // only appears after every involved controller has passed its readiness check.
                if (DialogResult_ == pMsgBox.E_Return.ok)
                {
                    //read linear stage positions
                    for (i = 0; i < 2; i++)
                    {
                        // The two stages of each controller are read separately so the message can
                        // name the stage whose read failed. The message numbers are one-based, so
                        // controller index 0, stage index 1 is reported as controller 1 stage 2.
                        if (isStageEnabledAndChecked(e_MoveType.setLoc, i, 0)) //if this controller stage is enabled and in setLoc
                        {
                            // A false result is treated as a failed read. The message is shown and
                            // the method returns, so a partial set of reads is never saved.
                            boReady = stage_ReadPosition(i, 0); //read the linear stage position

                            if (!boReady) //if the linear stage position read was not successful
                            {
                                uUtility.ShowInfoMessage("There was a problem reading the linear stage controller " +
                                    (i + 1) + " stage 1 position registers.", "Set Location");

                                return; //return without setting the location
                            }
                        }

                        // boReady is true here whether stage 0 was read or skipped, because a
                        // failed read has already returned. Whether stage 1 is read therefore
                        // depends only on its own enabled and checked state.
                        if (boReady) //if a placement read for this stage was performed and no errors occurred
                        {
                            if (isStageEnabledAndChecked(e_MoveType.setLoc, i, 1)) //if this controller stage is enabled and in setLoc
                            {
                                boReady = stage_ReadPosition(i, 1); //read the linear stage position

                                if (!boReady) //if the linear stage position read was not successful
                                {
                                    uUtility.ShowInfoMessage("There was a problem reading the linear stage controller " +
                                        (i + 1) + " stage 2 position registers.", "Set Location");

                                    return; //return without setting the location
                                }
                            }
                        }

                    }

                    //sets location
                    for (i = 0; i < 2; i++)
                    {
                        // The nested loops write all four controller/stage pairs under the same
                        // index loc_. Each pair takes its steps from pStageUi.g_ReadSteps[i, j].
                        for (j = 0; j < 2; j++)
                        {
                            //set stage location position for this controller/stage
                            pStageUi.SetIni_LocSteps(i, j, loc_, pStageUi.g_ReadSteps[i, j]); //set the location position for this controller/stage
                        }
                    }

                    // The location is marked as set only after the reads for both controllers
                    // have succeeded and all their steps are saved.
                    pStageUi.SetIni_LocSet(loc_, true); //set this location as set
                }
            }
            catch (Exception ex)
            {
                // An exception from a check, dialog, read or save ends up here. If it is thrown
                // before SetIni_LocSet, the location's set flag stays as it was, even when some
                // steps have already been written.
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Moves the checked stages to the steps stored for location loc_. It first runs the same
        /// any-stage and per-controller readiness checks as setLocation. It then refuses a location
        /// whose g_LocSet flag is false and asks for confirmation with an obstruction warning.
        /// Finally it builds the move order and starts only the first move. How far the sequence
        /// has got is recorded in p_MoveSeqIndex, p_MoveSeqLoc, p_MoveSeqType and
        /// p_MoveSeqInProgress, not kept inside this method.
        /// </summary>
        private void goToLocation(int loc_)
        {
            bool boReady = false;
            int i = 0;
            int j = 0;
            pMsgBox.E_Return eReturn = pMsgBox.E_Return.cancel;

            try
            {
                if (!areAnyStagesEnabledAndChecked(e_MoveType.goLoc, "Linear Stage Go To Location"))
                    return;

                boReady = true;

                for (i = 0; i < 2; i++)
                {
                    if (isStageEnabledAndChecked(e_MoveType.goLoc, i, 0) || isStageEnabledAndChecked(e_MoveType.goLoc, i, 1)) //if this controller stage is enabled and in goLoc
                        if (boReady)
                            boReady = CheckControllerReady(i, true, true, true, true, true, true, "Go To Location");

                    if (!boReady) //if a controller is not ready
                        return; //return without moving the linear stages to the locations
                }

                // The set flag is tested after the readiness checks. An unset location therefore
                // still goes through the controller checks and any messages they show before this
                // one.
                if (!pStageUi.g_LocSet[loc_]) //if the selected location is not set
                {
                    uUtility.ShowInfoMessage("This location has not yet been set.", "Go To Location");
                    
                    return; //return without moving the linear stages to the locations
                }

                // Every selected stage is about to move, so the warning comes before anything is
                // sent. Any answer other than ok ends the method with no move started and the
                // p_MoveSeq fields unchanged.
                eReturn = pMsgBox.ShowformInvoke("Are you sure you want to move each linear stage to the saved location?\r\n\n" +
                    "CAUTION: Before proceeding, make sure there are no obstructions that will interfere with the movement of all linear stages.", "Go To Location",
                    pMsgBox.E_Buttons.okCancel, pMsgBox.E_AlertType.question, pMsgBox.E_Default.button2, false,
                    pMsgBox.E_DoNoShowType.deleteAllReg);

                if (eReturn == pMsgBox.E_Return.ok)
                {
                    // createStageMoveSeqOrder fills p_MoveSeqOrder with an _index and an _enabled
                    // flag for each controller/stage pair. The index is then reset to 0 so that
                    // the scan below looks for the pair ranked first.
                    createStageMoveSeqOrder(e_MoveType.goLoc, loc_); //fill the move orders for the move sequence
                    p_MoveSeqIndex = 0; //store the current move sequence index

                    if (eReturn == pMsgBox.E_Return.ok)
                    {
                        for (i = 0; i < 2; i++)
                        {
                            for (j = 0; j < 2; j++)
                            {
                                // The scan visits the pairs in the order (0,0), (0,1), (1,0),
                                // (1,1) and acts on the first pair whose _index equals
                                // p_MoveSeqIndex and whose _enabled flag is true. A matching pair
                                // that is not enabled is passed over. If no pair qualifies, the
                                // method ends with no move started. Example: for loc_ 3, if pair
                                // (1,0) is ranked 0 and enabled, controller 1 stage 0 is sent
                                // toward g_LocSteps[1, 0, 3].
                                if (p_MoveSeqOrder[i, j]._index == p_MoveSeqIndex) //if the index for this controller/stage is next to be placed
                                {
                                    if (p_MoveSeqOrder[i, j]._enabled) //if this stage is to be moved next
                                    {
                                        p_MoveSeqLoc = loc_; //set the move sequence location

                                        // p_MoveSeqLoc is set before the run starts, so it names
                                        // this location even when the run setup fails.
                                        boReady = stage_ClearMovePosRun(i, j, pStageUi.g_LocSteps[i, j, loc_]); //start the run goto location

                                        // On success the index advances to 1 and the sequence is
                                        // marked as in progress with type goLoc, which leaves the
                                        // following stages to whatever code reads these fields. On
                                        // failure the in-progress flag is cleared and the
                                        // controller and stage are reported using one-based
                                        // numbers.
                                        if (boReady) //if the run setup was successful
                                        {
                                            p_MoveSeqType = e_MoveType.goLoc; //store the type of placement
                                            p_MoveSeqIndex++; //increment the sequence index
                                            p_MoveSeqInProgress = true; //the location move sequence is in progress
                                        }
                                        else //the run setup was not successful
                                        {
                                            p_MoveSeqInProgress = false; //the location move sequence is not in progress

                                            uUtility.ShowInfoMessage("There was a problem moving the controller " + (i + 1) + " linear stage " +
                                                (j + 1) + " to the location.", "Go To Location");
                                        }

                                        // Returning here means each call starts at most one stage,
                                        // whether or not its run setup succeeded.
                                        return;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception at this point leaves any p_MoveSeq fields that were already
                // assigned as they were.
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Each of the sixteen Set and Go buttons passes its own location index, 0 to 15. That
        /// index selects the third dimension of g_LocSteps and the entry in g_LocSet.
        /// </summary>
        private void btnSetLoc0_Click(object sender, EventArgs e)
        {
            setLocation(0);
        }

        private void btnGoLoc0_Click(object sender, EventArgs e)
        {
            goToLocation(0);
        }

        private void btnSetLoc1_Click(object sender, EventArgs e)
        {
            setLocation(1);
        }

        private void btnGoLoc1_Click(object sender, EventArgs e)
        {
            goToLocation(1);
        }

        private void btnSetLoc2_Click(object sender, EventArgs e)
        {
            setLocation(2);
        }

        private void btnGoLoc2_Click(object sender, EventArgs e)
        {
            goToLocation(2);
        }

        private void btnSetLoc3_Click(object sender, EventArgs e)
        {
            setLocation(3);
        }

        private void btnGoLoc3_Click(object sender, EventArgs e)
        {
            goToLocation(3);
        }

        private void btnSetLoc4_Click(object sender, EventArgs e)
        {
            setLocation(4);
        }

        private void btnGoLoc4_Click(object sender, EventArgs e)
        {
            goToLocation(4);
        }

        private void btnSetLoc5_Click(object sender, EventArgs e)
        {
            setLocation(5);
        }

        private void btnGoLoc5_Click(object sender, EventArgs e)
        {
            goToLocation(5);
        }

        private void btnSetLoc6_Click(object sender, EventArgs e)
        {
            setLocation(6);
        }

        private void btnGoLoc6_Click(object sender, EventArgs e)
        {
            goToLocation(6);
        }

        private void btnSetLoc7_Click(object sender, EventArgs e)
        {
            setLocation(7);
        }

        private void btnGoLoc7_Click(object sender, EventArgs e)
        {
            goToLocation(7);
        }

        private void btnSetLoc8_Click(object sender, EventArgs e)
        {
            setLocation(8);
        }

        private void btnGoLoc8_Click(object sender, EventArgs e)
        {
            goToLocation(8);
        }

        private void btnSetLoc9_Click(object sender, EventArgs e)
        {
            setLocation(9);
        }

        private void btnGoLoc9_Click(object sender, EventArgs e)
        {
            goToLocation(9);
        }

        private void btnSetLoc10_Click(object sender, EventArgs e)
        {
            setLocation(10);
        }

        private void btnGoLoc10_Click(object sender, EventArgs e)
        {
            goToLocation(10);
        }

        private void btnSetLoc11_Click(object sender, EventArgs e)
        {
            setLocation(11);
        }

        private void btnGoLoc11_Click(object sender, EventArgs e)
        {
            goToLocation(11);
        }

        private void btnSetLoc12_Click(object sender, EventArgs e)
        {
            setLocation(12);
        }

        private void btnGoLoc12_Click(object sender, EventArgs e)
        {
            goToLocation(12);
        }

        private void btnSetLoc13_Click(object sender, EventArgs e)
        {
            setLocation(13);
        }

        private void btnGoLoc13_Click(object sender, EventArgs e)
        {
            goToLocation(13);
        }

        private void btnSetLoc14_Click(object sender, EventArgs e)
        {
            setLocation(14);
        }

        private void btnGoLoc14_Click(object sender, EventArgs e)
        {
            goToLocation(14);
        }

        private void btnSetLoc15_Click(object sender, EventArgs e)
        {
            setLocation(15);
        }

        private void btnGoLoc15_Click(object sender, EventArgs e)
        {
            goToLocation(15);
        }

        /// <summary>
        /// After confirmation, clearing only resets the location's set flag through SetIni_LocSet.
        /// The stored steps are not touched here. goToLocation refuses this location until
        /// setLocation flags it as set again.
        /// </summary>
        private void btnClearLoc0_Click(object sender, EventArgs e)
        {
            //confirm
            if (pMsgBox.ShowformInvoke("Are you sure you want to clear this location?", "Clear Location",
                pMsgBox.E_Buttons.okCancel, pMsgBox.E_AlertType.question, pMsgBox.E_Default.button2, false,
                pMsgBox.E_DoNoShowType.deleteAllReg) == pMsgBox.E_Return.ok)
                pStageUi.SetIni_LocSet(0, false); //set this location as cleared
        }

        private void btnClearLoc1_Click(object sender, EventArgs e)
        {
            //confirm
            if (pMsgBox.ShowformInvoke("Are you sure you want to clear this location?", "Clear Location",
                pMsgBox.E_Buttons.okCancel, pMsgBox.E_AlertType.question, pMsgBox.E_Default.button2, false,
                pMsgBox.E_DoNoShowType.deleteAllReg) == pMsgBox.E_Return.ok)
                pStageUi.SetIni_LocSet(1, false); //set this location as cleared
        }

        private void btnClearLoc2_Click(object sender, EventArgs e)
        {
            //confirm
            if (pMsgBox.ShowformInvoke("Are you sure you want to clear this location?", "Clear Location",
                pMsgBox.E_Buttons.okCancel, pMsgBox.E_AlertType.question, pMsgBox.E_Default.button2, false,
                pMsgBox.E_DoNoShowType.deleteAllReg) == pMsgBox.E_Return.ok)
                pStageUi.SetIni_LocSet(2, false); //set this location as cleared
        }

        private void btnClearLoc3_Click(object sender, EventArgs e)
        {
            //confirm
            if (pMsgBox.ShowformInvoke("Are you sure you want to clear this location?", "Clear Location",
                pMsgBox.E_Buttons.okCancel, pMsgBox.E_AlertType.question, pMsgBox.E_Default.button2, false,
                pMsgBox.E_DoNoShowType.deleteAllReg) == pMsgBox.E_Return.ok)
                pStageUi.SetIni_LocSet(3, false); //set this location as cleared
        }

        private void btnClearLoc4_Click(object sender, EventArgs e)
        {
            //confirm
            if (pMsgBox.ShowformInvoke("Are you sure you want to clear this location?", "Clear Location",
                pMsgBox.E_Buttons.okCancel, pMsgBox.E_AlertType.question, pMsgBox.E_Default.button2, false,
                pMsgBox.E_DoNoShowType.deleteAllReg) == pMsgBox.E_Return.ok)
                pStageUi.SetIni_LocSet(4, false); //set this location as cleared
        }

        private void btnClearLoc5_Click(object sender, EventArgs e)
        {
            //confirm
            if (pMsgBox.ShowformInvoke("Are you sure you want to clear this location?", "Clear Location",
                pMsgBox.E_Buttons.okCancel, pMsgBox.E_AlertType.question, pMsgBox.E_Default.button2, false,
                pMsgBox.E_DoNoShowType.deleteAllReg) == pMsgBox.E_Return.ok)
                pStageUi.SetIni_LocSet(5, false); //set this location as cleared
        }

        private void btnClearLoc6_Click(object sender, EventArgs e)
        {
            //confirm
            if (pMsgBox.ShowformInvoke("Are you sure you want to clear this location?", "Clear Location",
                pMsgBox.E_Buttons.okCancel, pMsgBox.E_AlertType.question, pMsgBox.E_Default.button2, false,
                pMsgBox.E_DoNoShowType.deleteAllReg) == pMsgBox.E_Return.ok)
                pStageUi.SetIni_LocSet(6, false); //set this location as cleared
        }

        private void btnClearLoc7_Click(object sender, EventArgs e)
        {
            //confirm
            if (pMsgBox.ShowformInvoke("Are you sure you want to clear this location?", "Clear Location",
                pMsgBox.E_Buttons.okCancel, pMsgBox.E_AlertType.question, pMsgBox.E_Default.button2, false,
                pMsgBox.E_DoNoShowType.deleteAllReg) == pMsgBox.E_Return.ok)
                pStageUi.SetIni_LocSet(7, false); //set this location as cleared
        }

        private void btnClearLoc8_Click(object sender, EventArgs e)
        {
            //confirm
            if (pMsgBox.ShowformInvoke("Are you sure you want to clear this location?", "Clear Location",
                pMsgBox.E_Buttons.okCancel, pMsgBox.E_AlertType.question, pMsgBox.E_Default.button2, false,
                pMsgBox.E_DoNoShowType.deleteAllReg) == pMsgBox.E_Return.ok)
                pStageUi.SetIni_LocSet(8, false); //set this location as cleared
        }

        private void btnClearLoc9_Click(object sender, EventArgs e)
        {
            //confirm
            if (pMsgBox.ShowformInvoke("Are you sure you want to clear this location?", "Clear Location",
                pMsgBox.E_Buttons.okCancel, pMsgBox.E_AlertType.question, pMsgBox.E_Default.button2, false,
                pMsgBox.E_DoNoShowType.deleteAllReg) == pMsgBox.E_Return.ok)
                pStageUi.SetIni_LocSet(9, false); //set this location as cleared
        }

        private void btnClearLoc10_Click(object sender, EventArgs e)
        {
            //confirm
            if (pMsgBox.ShowformInvoke("Are you sure you want to clear this location?", "Clear Location",
                pMsgBox.E_Buttons.okCancel, pMsgBox.E_AlertType.question, pMsgBox.E_Default.button2, false,
                pMsgBox.E_DoNoShowType.deleteAllReg) == pMsgBox.E_Return.ok)
                pStageUi.SetIni_LocSet(10, false); //set this location as cleared
        }

        private void btnClearLoc11_Click(object sender, EventArgs e)
        {
            //confirm
            if (pMsgBox.ShowformInvoke("Are you sure you want to clear this location?", "Clear Location",
                pMsgBox.E_Buttons.okCancel, pMsgBox.E_AlertType.question, pMsgBox.E_Default.button2, false,
                pMsgBox.E_DoNoShowType.deleteAllReg) == pMsgBox.E_Return.ok)
                pStageUi.SetIni_LocSet(11, false);  //set this location as cleared
        }

        private void btnClearLoc12_Click(object sender, EventArgs e)
        {
            //confirm
            if (pMsgBox.ShowformInvoke("Are you sure you want to clear this location?", "Clear Location",
                pMsgBox.E_Buttons.okCancel, pMsgBox.E_AlertType.question, pMsgBox.E_Default.button2, false,
                pMsgBox.E_DoNoShowType.deleteAllReg) == pMsgBox.E_Return.ok)
                pStageUi.SetIni_LocSet(12, false);  //set this location as cleared
        }

        private void btnClearLoc13_Click(object sender, EventArgs e)
        {
            //confirm
            if (pMsgBox.ShowformInvoke("Are you sure you want to clear this location?", "Clear Location",
                pMsgBox.E_Buttons.okCancel, pMsgBox.E_AlertType.question, pMsgBox.E_Default.button2, false,
                pMsgBox.E_DoNoShowType.deleteAllReg) == pMsgBox.E_Return.ok)
                pStageUi.SetIni_LocSet(13, false);  //set this location as cleared
        }

        private void btnClearLoc14_Click(object sender, EventArgs e)
        {
            //confirm
            if (pMsgBox.ShowformInvoke("Are you sure you want to clear this location?", "Clear Location",
                pMsgBox.E_Buttons.okCancel, pMsgBox.E_AlertType.question, pMsgBox.E_Default.button2, false,
                pMsgBox.E_DoNoShowType.deleteAllReg) == pMsgBox.E_Return.ok)
                pStageUi.SetIni_LocSet(14, false);  //set this location as cleared
        }

        /// <summary>
        /// Location 15 is the highest index these buttons handle, matching the sixteen Set and Go
        /// handlers above.
        /// </summary>
        private void btnClearLoc15_Click(object sender, EventArgs e)
        {
            //confirm
            if (pMsgBox.ShowformInvoke("Are you sure you want to clear this location?", "Clear Location",
                pMsgBox.E_Buttons.okCancel, pMsgBox.E_AlertType.question, pMsgBox.E_Default.button2, false,
                pMsgBox.E_DoNoShowType.deleteAllReg) == pMsgBox.E_Return.ok)
                pStageUi.SetIni_LocSet(15, false);  //set this location as cleared
        }
        #endregion

        //--------------------------------------------------------------------------------------------------------------------
        #region Move Position Button Event Handlers ---------------------------------------------------------------------- 
        //--------------------------------------------------------------------------------------------------------------------

        private void jogStart(int cont_, int stage_, bool positive_)
        {
            // Starts a continuous move on one stage while its button is held down, and only in jog
            // mode. p_JogStartInProgress allows one start at a time per controller. Nothing
            // further happens if the controller is already jogging. jogStop sets p_JogStopLatch
            // and this method clears it, so the latch reflects whichever came last, a press or a
            // release.
            try
            {
                // A mouse press on a stage in increment mode is ignored here. The same button's
                // Click handler drives increment instead.
                if (pStageUi.g_MoveType[cont_, stage_] != pStageUi.E_MoveType.jog)
                    return;

                if (p_JogStartInProgress[cont_]) //pending multiple jog start execution
                    return;

                // The flag is set inside the try block, so the finally block resets it on every
                // path, including each early return below.
                p_JogStartInProgress[cont_] = true;

                p_JogStopLatch[cont_] = false; //if jog is the next command received, don't stop jog

                // When the controller is already jogging, the latch has still been cleared above,
                // but no new motion command is sent.
                if (p_Jogging[cont_])
                    return;

                // The wait for a pending ready prompt or stage function is skipped while a
                // location move sequence is running. Otherwise the method waits, passing 500.0,
                // before the readiness check.
                if (!p_MoveSeqInProgress)
                {
                    if (p_WaitingForReadyPrompt[cont_] || p_StageFunctionInProgress[cont_]) //if waiting for a ready response from a jog stop
                        waitForReadyPromptStageFunction(cont_, 500.0);
                }

                // All six readiness flags are passed as true, as in the location and increment
                // calls. A failed check leaves the stage idle.
                if (!CheckControllerReady(cont_, true, true, true, true, true, true, "Linear Stage Jog Start"))
                    return;

                // positive_ sets the direction, and the final true selects the jog form of
                // stage_ClearMoveIncRun. increment makes the same call with false.
                stage_ClearMoveIncRun(cont_, stage_, positive_, true); //setup the clear e_MoveType jog with indefinite range move motion commands
            }
            catch (Exception e)
            {
                pException.ProcessException(e, true);
            }
            finally
            {
                p_JogStartInProgress[cont_] = false;
            }
        }

        private void jogStop(int cont_, int stage_)
        {
            // Stops a jog when the button is released, and only in jog mode. The latch is set
            // first, before any wait or check, so it records the release even when the method then
            // returns early. The readiness check passes its last three flags as false, unlike the
            // other calls in this file, which pass all six as true.
            try
            {
                if (pStageUi.g_MoveType[cont_, stage_] != pStageUi.E_MoveType.jog)
                    return;

                p_JogStopLatch[cont_] = true;

                // Unlike jogStart, this waits only on a running stage function, not on a pending
                // ready prompt, and it uses waitForStageFunction.
                if (!p_MoveSeqInProgress && p_StageFunctionInProgress[cont_])
                    waitForStageFunction(cont_, 500.0);

                if (!CheckControllerReady(cont_, true, true, true, false, false, false, "Linear Stage Jog Stop"))
                    return;

                // stage_ is not passed to stage_Stop. It is used above only for the mode check.
                stage_Stop(cont_, true); //decelerate to stop
            }
            catch (Exception e)
            {
                pException.ProcessException(e, true);
            }
        }

        /// <summary>
        /// Each jog button has a MouseDown handler that starts the jog and a MouseUp handler that
        /// stops it. The positive and negative buttons of a stage both stop through jogStop with
        /// the same controller and stage.
        /// </summary>
        private void btnMovePosCont0Stage0_MouseDown(object sender, MouseEventArgs e)
        {
            jogStart(0, 0, true);
        }

        private void btnMovePosCont0Stage0_MouseUp(object sender, MouseEventArgs e)
        {
            jogStop(0, 0);
        }

        private void btnMoveNegCont0Stage0_MouseDown(object sender, MouseEventArgs e)
        {
            jogStart(0, 0, false);
        }

        private void btnMoveNegCont0Stage0_MouseUp(object sender, MouseEventArgs e)
        {
            jogStop(0, 0);
        }

        private void btnMovePosCont0Stage1_MouseDown(object sender, MouseEventArgs e)
        {
            jogStart(0, 1, true);
        }

        private void btnMovePosCont0Stage1_MouseUp(object sender, MouseEventArgs e)
        {
            jogStop(0, 1);
        }

        private void btnMoveNegCont0Stage1_MouseDown(object sender, MouseEventArgs e)
        {
            jogStart(0, 1, false);
        }

        private void btnMoveNegCont0Stage1_MouseUp(object sender, MouseEventArgs e)
        {
            jogStop(0, 1);
        }

        private void btnMovePosCont1Stage0_MouseDown(object sender, MouseEventArgs e)
        {
            jogStart(1, 0, true);
        }

        private void btnMovePosCont1Stage0_MouseUp(object sender, MouseEventArgs e)
        {
            jogStop(1, 0);
        }

        private void btnMoveNegCont1Stage0_MouseDown(object sender, MouseEventArgs e)
        {
            jogStart(1, 0, false);
        }

        private void btnMoveNegCont1Stage0_MouseUp(object sender, MouseEventArgs e)
        {
            jogStop(1, 0);
        }

        private void btnMovePosCont1Stage1_MouseDown(object sender, MouseEventArgs e)
        {
            jogStart(1, 1, true);
        }

        private void btnMovePosCont1Stage1_MouseUp(object sender, MouseEventArgs e)
        {
            jogStop(1, 1);
        }

        private void btnMoveNegCont1Stage1_MouseDown(object sender, MouseEventArgs e)
        {
            jogStart(1, 1, false);
        }

        private void btnMoveNegCont1Stage1_MouseUp(object sender, MouseEventArgs e)
        {
            jogStop(1, 1);
        }

        private void increment(int cont_, int stage_, bool positive_)
        {
            // Sends one finite step for a stage in increment mode after a full readiness check. No
            // step size is passed here. The spinners below save their values through
            // pStageUi.SetIni_Increment.
            try
            {
                // Clicks in jog mode return here, because pressing and releasing the same button
                // has already gone through jogStart and jogStop.
                if (pStageUi.g_MoveType[cont_, stage_] != pStageUi.E_MoveType.increment)
                    return;

                if (!CheckControllerReady(cont_, true, true, true, true, true, true, "Linear Stage Increment"))
                    return;

                stage_ClearMoveIncRun(cont_, stage_, positive_, false); //setup the clear e_MoveType increment with finite range move motion command
            }
            catch (Exception e)
            {
                pException.ProcessException(e, true);
            }
        }

        /// <summary>
        /// Click fires after MouseDown and MouseUp on the same button. In increment mode a click
        /// therefore makes one call to increment, while the jog handlers return at their mode
        /// check.
        /// </summary>
        private void btnMovePosCont0Stage0_Click(object sender, EventArgs e)
        {
            increment(0, 0, true);
        }

        private void btnMoveNegCont0Stage0_Click(object sender, EventArgs e)
        {
            increment(0, 0, false);
        }

        private void btnMovePosCont0Stage1_Click(object sender, EventArgs e)
        {
            increment(0, 1, true);
        }

        private void btnMoveNegCont0Stage1_Click(object sender, EventArgs e)
        {
            increment(0, 1, false);
        }

        private void btnMovePosCont1Stage0_Click(object sender, EventArgs e)
        {
            increment(1, 0, true);
        }

        private void btnMoveNegCont1Stage0_Click(object sender, EventArgs e)
        {
            increment(1, 0, false);
        }

        private void btnMovePosCont1Stage1_Click(object sender, EventArgs e)
        {
            increment(1, 1, true);
        }

        private void btnMoveNegCont1Stage1_Click(object sender, EventArgs e)
        {
            increment(1, 1, false);
        }
        #endregion

        //--------------------------------------------------------------------------------------------------------------------
        #region Move Position Radio Button Event Handlers ---------------------------------------------------------------
        //--------------------------------------------------------------------------------------------------------------------

        private void radJogCont0Stage0_Click(object sender, EventArgs e)
        {
            // These radio buttons decide which handlers a move button drives. jogStart, jogStop
            // and increment each compare the pair's entry in pStageUi.g_MoveType against jog or
            // increment.
            pStageUi.SetIni_MoveType(0, 0, pStageUi.E_MoveType.jog); //set controller 0 stage 0 type of move to jog mode
        }

        private void radIncCont0Stage0_Click(object sender, EventArgs e)
        {
            pStageUi.SetIni_MoveType(0, 0, pStageUi.E_MoveType.increment); //set controller 0 stage 0 type of move to increment mode
        }

        private void radJogCont0Stage1_Click(object sender, EventArgs e)
        {
            pStageUi.SetIni_MoveType(0, 1, pStageUi.E_MoveType.jog); //set controller 0 stage 1 type of move to jog mode
        }

        private void radIncCont0Stage1_Click(object sender, EventArgs e)
        {
            pStageUi.SetIni_MoveType(0, 1, pStageUi.E_MoveType.increment); //set controller 0 stage 1 type of move to increment mode
        }

        private void radJogCont1Stage0_Click(object sender, EventArgs e)
        {
            pStageUi.SetIni_MoveType(1, 0, pStageUi.E_MoveType.jog); //set controller 1 stage 0 type of move to jog mode
        }

        private void radIncCont1Stage0_Click(object sender, EventArgs e)
        {
            pStageUi.SetIni_MoveType(1, 0, pStageUi.E_MoveType.increment); //set controller 1 stage 0 type of move to increment mode
        }

        private void radJogCont1Stage1_Click(object sender, EventArgs e)
        {
            pStageUi.SetIni_MoveType(1, 1, pStageUi.E_MoveType.jog); //set controller 1 stage 1 type of move to jog mode
        }

        private void radIncCont1Stage1_Click(object sender, EventArgs e)
        {
            pStageUi.SetIni_MoveType(1, 1, pStageUi.E_MoveType.increment); //set controller 1 stage 1 type of move to increment mode
        }
        #endregion

        //--------------------------------------------------------------------------------------------------------------------
        #region Increment Numeric Updown Event Handlers -----------------------------------------------------------------
        //--------------------------------------------------------------------------------------------------------------------

        private void nudIncCont0Stage0_MouseWheel(object sender, MouseEventArgs e)
        {
            // Replaces the spinner's default wheel behaviour with one step of its Increment per
            // wheel event, with the direction taken from the sign of Delta. A Delta of 0 changes
            // nothing. Marking the event as handled stops NumericUpDown from also applying its own
            // wheel scroll. The cast relies on WinForms passing HandledMouseEventArgs for wheel
            // events.
            try
            {
                if (e.Delta < 0)
                {
                    // A step that would go below Minimum is dropped rather than clamped, because
                    // assigning a value outside the range makes NumericUpDown throw. Example: with
                    // Minimum 0, Increment 0.5 and Value 0.3, turning the wheel down leaves 0.3
                    // unchanged.
                    if (nudIncCont0Stage0.Value >= nudIncCont0Stage0.Minimum + nudIncCont0Stage0.Increment)
                        nudIncCont0Stage0.Value = nudIncCont0Stage0.Value - nudIncCont0Stage0.Increment;
                }
                else if (e.Delta > 0)
                {
                    // The same test for an upward turn. Example: with Maximum 10, Increment 0.5
                    // and Value 9.6, the value stays at 9.6 because 9.6 is greater than 9.5.
                    if (nudIncCont0Stage0.Value <= nudIncCont0Stage0.Maximum - nudIncCont0Stage0.Increment)
                        nudIncCont0Stage0.Value = nudIncCont0Stage0.Value + nudIncCont0Stage0.Increment;
                }

                ((HandledMouseEventArgs)e).Handled = true;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Saves the spinner value for controller 0 stage 0 as a double through SetIni_Increment.
        /// Changes made by the wheel handler reach this method too, because assigning Value raises
        /// ValueChanged. Saving is skipped only while p_nudValueChangedByCode is set.
        /// </summary>
        private void nudIncCont0Stage0_ValueChanged(object sender, EventArgs e)
        {
            if (p_nudValueChangedByCode) //if the valueChanged event is being called by code and not the user
                return;

            pStageUi.SetIni_Increment(0, 0, (double)nudIncCont0Stage0.Value); //set the increment
        }

        /// <summary>
        /// Applies the same stepping rule as the controller 0 stage 0 spinner to controller 0 stage
        /// 1.
        /// </summary>
        private void nudIncCont0Stage1_MouseWheel(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Delta < 0)
                {
                    if (nudIncCont0Stage1.Value >= nudIncCont0Stage1.Minimum + nudIncCont0Stage1.Increment)
                        nudIncCont0Stage1.Value = nudIncCont0Stage1.Value - nudIncCont0Stage1.Increment;
                }
                else if (e.Delta > 0)
                {
                    if (nudIncCont0Stage1.Value <= nudIncCont0Stage1.Maximum - nudIncCont0Stage1.Increment)
                        nudIncCont0Stage1.Value = nudIncCont0Stage1.Value + nudIncCont0Stage1.Increment;
                }

                ((HandledMouseEventArgs)e).Handled = true;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Saves the controller 0 stage 1 increment under the same guard as the other spinners.
        /// </summary>
        private void nudIncCont0Stage1_ValueChanged(object sender, EventArgs e)
        {
            if (p_nudValueChangedByCode) //if the valueChanged event is being called by code and not the user
                return;

            pStageUi.SetIni_Increment(0, 1, (double)nudIncCont0Stage1.Value); //set the increment
        }

        /// <summary>
        /// Applies the same stepping rule to the controller 1 stage 0 spinner.
        /// </summary>
        private void nudIncCont1Stage0_MouseWheel(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Delta < 0)
                {
                    if (nudIncCont1Stage0.Value >= nudIncCont1Stage0.Minimum + nudIncCont1Stage0.Increment)
                        nudIncCont1Stage0.Value = nudIncCont1Stage0.Value - nudIncCont1Stage0.Increment;
                }
                else if (e.Delta > 0)
                {
                    if (nudIncCont1Stage0.Value <= nudIncCont1Stage0.Maximum - nudIncCont1Stage0.Increment)
                        nudIncCont1Stage0.Value = nudIncCont1Stage0.Value + nudIncCont1Stage0.Increment;
                }

                ((HandledMouseEventArgs)e).Handled = true;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }


        /// <summary>
        /// Saves the controller 1 stage 0 increment, unless p_nudValueChangedByCode is set.
        /// </summary>
        private void nudIncCont1Stage0_ValueChanged(object sender, EventArgs e)
        {
            if (p_nudValueChangedByCode) //if the valueChanged event is being called by code and not the user
                return;

            pStageUi.SetIni_Increment(1, 0, (double)nudIncCont1Stage0.Value); //set the increment
        }

        /// <summary>
        /// Applies the same stepping rule to the controller 1 stage 1 spinner.
        /// </summary>
        private void nudIncCont1Stage1_MouseWheel(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Delta < 0)
                {
                    if (nudIncCont1Stage1.Value >= nudIncCont1Stage1.Minimum + nudIncCont1Stage1.Increment)
                        nudIncCont1Stage1.Value = nudIncCont1Stage1.Value - nudIncCont1Stage1.Increment;
                }
                else if (e.Delta > 0)
                {
                    if (nudIncCont1Stage1.Value <= nudIncCont1Stage1.Maximum - nudIncCont1Stage1.Increment)
                        nudIncCont1Stage1.Value = nudIncCont1Stage1.Value + nudIncCont1Stage1.Increment;
                }

                ((HandledMouseEventArgs)e).Handled = true;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Saves the controller 1 stage 1 increment, unless p_nudValueChangedByCode is set.
        /// </summary>
        private void nudIncCont1Stage1_ValueChanged(object sender, EventArgs e)
        {
            if (p_nudValueChangedByCode) //if the valueChanged event is being called by code and not the user
                return;

            pStageUi.SetIni_Increment(1, 1, (double)nudIncCont1Stage1.Value); //set the increment
        }

        /// <summary>
        /// Set_KeyboardControl is called with the second argument false while the spinner holds
        /// focus and true after focus leaves it.
        /// </summary>
        private void nudIncCont0Stage0_Enter(object sender, EventArgs e)
        {
            Set_KeyboardControl(false, false);
        }

        private void nudIncCont0Stage0_Leave(object sender, EventArgs e)
        {
            Set_KeyboardControl(false, true);
        }

        /// <summary>
        /// The controller 0 stage 1 spinner makes the same call on gaining focus as the stage 0
        /// spinner.
        /// </summary>
        private void nudIncCont0Stage1_Enter(object sender, EventArgs e)
        {
            Set_KeyboardControl(false, false);
        }
        #endregion
    }
}
