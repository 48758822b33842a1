/*
 * Drives the homing controls and location-name fields of the stage window for two controllers with
 * two linear stages each. The Set Home, Go Home and Limit Home handlers check that stages are
 * checked and controllers are ready, then ask the user to confirm before any stage moves.
 * createStageMoveSeqOrder ranks the checked stages into p_MoveSeqOrder. The two move handlers then
 * reset p_MoveSeqIndex, start only the stage ranked 0, and leave p_MoveSeqType, p_MoveSeqIndex and
 * p_MoveSeqInProgress set for the rest of the sequence. Sixteen name boxes filter keystrokes and
 * store each edit, and the location group box grows on hover and shrinks once the pointer is
 * outside it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Ixromex.npException;
using Ixromex.npMsgBox;
using Ixromex.nuUtility;
using Ixromex.npStageSetup;
using Ixromex.npStageAdv;
using Ixromex.npStageUi;

namespace Ixromex.nvStageUi
{
    partial class vStageUi
    {

        #region Methods (declarations)

        /// <summary>
        /// Fills p_MoveSeqOrder[controller, stage] with an enabled flag and a rank, in three
        /// passes. Checked priority-orientation stages that head toward home come first, then the
        /// other stages in orientOrder_ order, then priority stages that head away from home. Ranks
        /// run 0, 1, 2, … with no gaps, and within a pass they follow controller then stage order.
        /// Stages already at their target, or checked for none of the passes, stay disabled with
        /// rank 0. The enabled flag is what tells an unused entry from the real rank 0.
        /// </summary>
        private void createStageMoveSeqOrder(e_MoveType moveType_, int loc_)
        {
            // Target position in steps per [controller, stage]. For goHome and limitHome it stays
            // all zero, because the new array starts zeroed and only goLoc fills it.
            int[,] steps_ = new int[2, 2];
            int c_ = 0;
            int s_ = 0;
            // True when the move from the current reading to the target goes toward home, once the
            // stage's home-direction inversion is applied.
            bool towardHome_ = false;
            // Next rank to hand out, shared by all three passes so the ranks keep counting across
            // them.
            int index_ = 0;
            // Order used for the non-priority stages in the second pass.
            pStageSetup.E_Orientation[] orientOrder_ = new pStageSetup.E_Orientation[] {
                pStageSetup.E_Orientation.up_down,
                pStageSetup.E_Orientation.left_right,
                pStageSetup.E_Orientation.forward_back_left,
                pStageSetup.E_Orientation.forward_back_right };

            try
            {
                // Clear every entry first, so no enabled flag or rank from an earlier sequence
                // survives into this one.
                for (c_ = 0; c_ < 2; c_++)
                {
                    for (s_ = 0; s_ < 2; s_++)
                    {
                        p_MoveSeqOrder[c_, s_]._enabled = false;
                        p_MoveSeqOrder[c_, s_]._index = 0;
                    }
                }

                switch (moveType_)
                {
                    case e_MoveType.goHome:
                        // Home is step 0 for every stage, so all targets are zero.
                        Array.Clear(steps_, 0, steps_.Length);
                        break;
                    case e_MoveType.goLoc:
                        // Copy the targets of location loc_. loc_ must be a valid third index of
                        // pStageUi.g_LocSteps, or the indexing throws and the catch below handles
                        // it.
                        for (c_ = 0; c_ < 2; c_++)
                        {
                            for (s_ = 0; s_ < 2; s_++)
                            { steps_[c_, s_] = pStageUi.g_LocSteps[c_, s_, loc_]; }
                        }
                        break;
                }

                // Priority orientation stages moving toward home go first
                for (c_ = 0; c_ < 2; c_++)
                {
                    for (s_ = 0; s_ < 2; s_++)
                    {
                        // This pass handles only checked stages whose orientation is the priority
                        // orientation.
                        if (!isStageEnabledAndChecked(moveType_, c_, s_) || pStageSetup.g_Orientation[c_, s_] != pStageAdv.g_OrientPriority)
                        { continue; }

                        // A limit-home run has no target to compare with, so every checked
                        // priority stage is ranked here and none is left for the third pass.
                        if (moveType_ == e_MoveType.limitHome)
                        {
                            p_MoveSeqOrder[c_, s_]._enabled = true;
                            p_MoveSeqOrder[c_, s_]._index = index_;
                            index_++;
                        }
                        else if (steps_[c_, s_] != pStageUi.g_ReadSteps[c_, s_])
                        {
                            // Direction test. The target is below the reading when the stage moves
                            // toward lower step counts, and g_InvHome flips that meaning. Example:
                            // reading 500 and target 0 give 0 < 500, which is true; with g_InvHome
                            // false the result is true, so the stage moves toward home and is
                            // ranked now. With g_InvHome true the result is false, and the stage
                            // waits for the third pass.
                            towardHome_ = (steps_[c_, s_] < pStageUi.g_ReadSteps[c_, s_]) != pStageSetup.g_InvHome[c_, s_];
                            if (towardHome_)
                            {
                                p_MoveSeqOrder[c_, s_]._enabled = true;
                                p_MoveSeqOrder[c_, s_]._index = index_;
                                index_++;
                            }
                        }
                    }
                }

                // Remaining orientations in fixed order
                foreach (pStageSetup.E_Orientation orient_ in orientOrder_)
                {
                    for (c_ = 0; c_ < 2; c_++)
                    {
                        for (s_ = 0; s_ < 2; s_++)
                        {
                            // The priority orientation is excluded here because passes one and
                            // three already rank those stages.
                            if (isStageEnabledAndChecked(moveType_, c_, s_) && pStageSetup.g_Orientation[c_, s_] == orient_ && 
                                pStageSetup.g_Orientation[c_, s_] != pStageAdv.g_OrientPriority)
                            {
                                // For goHome and goLoc, a stage whose reading already equals its
                                // target is skipped and gets no rank.
                                if (moveType_ == e_MoveType.limitHome || steps_[c_, s_] != pStageUi.g_ReadSteps[c_, s_])
                                {
                                    p_MoveSeqOrder[c_, s_]._enabled = true;
                                    p_MoveSeqOrder[c_, s_]._index = index_;
                                    index_++;
                                }
                            }
                        }
                    }
                }

                // Priority orientation stages moving away from home go last
                for (c_ = 0; c_ < 2; c_++)
                {
                    for (s_ = 0; s_ < 2; s_++)
                    {
                        // Third pass: the priority stages that pass one left out because they move
                        // away from home. A limit-home run never reaches here, since pass one
                        // ranked all of its priority stages.
                        if (isStageEnabledAndChecked(moveType_, c_, s_) && pStageSetup.g_Orientation[c_, s_] == pStageAdv.g_OrientPriority && 
                            moveType_ != e_MoveType.limitHome && steps_[c_, s_] != pStageUi.g_ReadSteps[c_, s_])
                        {
                            towardHome_ = (steps_[c_, s_] < pStageUi.g_ReadSteps[c_, s_]) != pStageSetup.g_InvHome[c_, s_];
                            if (!towardHome_)
                            {
                                p_MoveSeqOrder[c_, s_]._enabled = true;
                                p_MoveSeqOrder[c_, s_]._index = index_;
                                index_++;
                            }
                        }
                    }
                }
            }
            catch (Exception ex) { pException.ProcessException(ex, true); }
        }

        /// <summary>
        /// Zeroes the position registers of every controller that has a checked stage, reads back
        /// the checked stages' positions, then records that home has been set. Go Home depends on
        /// that record.
        /// </summary>
        private void btnSetHome_Click(object sender, EventArgs e)
        {
            bool ok_ = false;
            int c_ = 0;

            try
            {
                // The string passed here serves as the caption for whatever
                // areAnyStagesEnabledAndChecked reports.
                if (!areAnyStagesEnabledAndChecked(e_MoveType.setHome, "Linear Stage Set Home"))
                { return; }

                ok_ = true;
                // Check readiness for each controller that has at least one checked stage. The
                // handler returns at the first controller that is not ready.
                for (c_ = 0; c_ < 2; c_++)
                {
                    if (isStageEnabledAndChecked(e_MoveType.setHome, c_, 0) || isStageEnabledAndChecked(e_MoveType.setHome, c_, 1))
                    {
                        if (ok_)
                        { ok_ = CheckControllerReady(c_, true, true, true, true, true, true, "Linear Stage Home Set"); }
                        if (!ok_)
                        { return; }
                    }
                }

                // Nothing is changed unless the user picks OK. The second button is the default
                // choice.
                if (pMsgBox.ShowformInvoke("Are you sure you want to set the home position of all linear stages?",
                    "Linear Stage Home Set", pMsgBox.E_Buttons.okCancel, pMsgBox.E_AlertType.question, 
                    pMsgBox.E_Default.button2, false, pMsgBox.E_DoNoShowType.deleteAllReg) == pMsgBox.E_Return.ok)
                {
                    for (c_ = 0; c_ < 2; c_++)
                    {
                        if (!isStageEnabledAndChecked(e_MoveType.setHome, c_, 0) && !isStageEnabledAndChecked(e_MoveType.setHome, c_, 1))
                        { continue; }
                        // Readiness is checked again after the dialog closes, just before the
                        // registers are zeroed.
                        ok_ = CheckControllerReady(c_, true, true, true, true, true, true, "Linear Stage Home Set");
						if (ok_)
						{
							// Zero all of this controller's position registers first. Each checked
							// stage's position is then read back, and the handler returns with a
							// message at the first failure.
							ok_ = stage_ClearZeroAllRun(c_);
							if (!ok_)
							{
								uUtility.ShowInfoMessage("There was a problem zeroing the linear stage controller " + 
									(c_ + 1).ToString() + " position registers.", "Linear Stage Home Set");
								return;
							}
							if (ok_ && isStageEnabledAndChecked(e_MoveType.setHome, c_, 0))
							{
								ok_ = stage_ReadPosition(c_, 0);
								if (!ok_)
								{
									uUtility.ShowInfoMessage("There was a problem reading the linear stage controller " + 
										(c_ + 1).ToString() + " stage 1 position registers.", "Linear Stage Home Set");
									return;
								}
							}
							if (ok_ && isStageEnabledAndChecked(e_MoveType.setHome, c_, 1))
							{
								ok_ = stage_ReadPosition(c_, 1);
								if (!ok_)
								{
									uUtility.ShowInfoMessage("There was a problem reading the linear stage controller " + 
										(c_ + 1).ToString() + " stage 2 position registers.", "Linear Stage Home Set");
									return;
								}
							}
						}
					}

                    // Stores the home-set flag through pStageUi. btnGoHome_Click refuses to run
                    // while pStageUi.g_HomeSet is false.
                    pStageUi.SetIni_HomeSet(true); 
                }
            }
            catch (Exception ex) { pException.ProcessException(ex, true); }

        }

        /// <summary>
        /// Moves the checked stages to step 0 one at a time in the order from
        /// createStageMoveSeqOrder. This handler starts only the first move.
        /// </summary>
        private void btnGoHome_Click(object sender, EventArgs e)
        {
            bool ok_ = false;
            int c_ = 0;
            int s_ = 0;
            pMsgBox.E_Return rtn_ = pMsgBox.E_Return.cancel;

            try
            {
				if (!areAnyStagesEnabledAndChecked(e_MoveType.goHome, "Linear Stage Go Home"))
                { return; }

                ok_ = true;
                for (c_ = 0; c_ < 2; c_++)
                {
                    if (isStageEnabledAndChecked(e_MoveType.goHome, c_, 0) || isStageEnabledAndChecked(e_MoveType.goHome, c_, 1))
                    {
                        if (ok_)
                        { ok_ = CheckControllerReady(c_, true, true, true, true, true, true, "Linear Stage Go Home"); }
                        if (!ok_)
                        { return; }
                    }
                }

                // Returning to home needs a home position set earlier by Set Home.
                if (!pStageUi.g_HomeSet)
                {
                    uUtility.ShowInfoMessage("Home position has not yet been set.", "Linear Stage Go Home");
                    return;
                }

				rtn_ = pMsgBox.ShowformInvoke("Are you sure you want to move each " + 
					"linear stage to the home position?\r\n\nCAUTION: Before proceeding, make " + 
					"sure there are no obstructions that will interfere with the movement of all " + 
					"linear stages.", "Linear Stage Go Home", pMsgBox.E_Buttons.okCancel, 
					pMsgBox.E_AlertType.question, pMsgBox.E_Default.button2, false, 
					pMsgBox.E_DoNoShowType.deleteAllReg);
                if (rtn_ == pMsgBox.E_Return.ok)
                {
                    // Build the move order for a return to home. The loc_ argument has no effect
                    // for goHome.
                    createStageMoveSeqOrder(e_MoveType.goHome, 0);
                    // The search below looks for the stage whose rank equals p_MoveSeqIndex, which
                    // starts the sequence at rank 0.
                    p_MoveSeqIndex = 0;

                    if (rtn_ == pMsgBox.E_Return.ok)
                    {
                        for (c_ = 0; c_ < 2; c_++)
                        {
                            for (s_ = 0; s_ < 2; s_++)
                            {
                                // Find the stage ranked first. If every checked stage is already
                                // at step 0, nothing is enabled and the handler ends without a
                                // move or a message.
                                if (p_MoveSeqOrder[c_, s_]._index == p_MoveSeqIndex && p_MoveSeqOrder[c_, s_]._enabled)
                                {
									// Starts stage s_ of controller c_ moving to position 0.
									ok_ = stage_ClearMovePosRun(c_, s_, 0);
									if (ok_)
									{
										// Once the first move has started, record the sequence
										// type, move the index on to rank 1 and mark the sequence
										// as running, so later code can start the remaining ranks.
										p_MoveSeqType = e_MoveType.goHome;
										p_MoveSeqIndex++;
										p_MoveSeqInProgress = true;
									}
									else
									{
										// On failure the sequence is marked as not running, so no
										// further step follows.
										p_MoveSeqInProgress = false;
										uUtility.ShowInfoMessage("There was a problem moving the controller " + 
											(c_ + 1).ToString() + " linear stage " + 
											(s_ + 1).ToString() + " to the home position.", 
											"Linear Stage Go Home");
									}
                                    // Returns after the first ranked stage whether or not it
                                    // started, so only one move is ever started from here.
                                    return;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex) { pException.ProcessException(ex, true); }

        }

		/// <summary>
		/// Sends the checked stages to their home limit switch, one at a time. It starts the stage
		/// ranked 0 and leaves the sequence state set for the ranks after it. Unlike Go Home, it
		/// does not need a home position set earlier.
		/// </summary>
		private void btnLimitHome_Click(object sender, EventArgs e)
		{
			bool ok_ = false;
			int c_ = 0;
			int s_ = 0;
			pMsgBox.E_Return rtn_ = pMsgBox.E_Return.cancel;

			try
			{
				if (!areAnyStagesEnabledAndChecked(e_MoveType.limitHome, "Linear Stage Go Home"))
				{ return; }

				ok_ = true;
				for (c_ = 0; c_ < 2; c_++)
				{
					if (isStageEnabledAndChecked(e_MoveType.limitHome, c_, 0) || isStageEnabledAndChecked(e_MoveType.limitHome, c_, 1))
					{
						if (ok_)
						{ ok_ = CheckControllerReady(c_, true, true, true, true, true, true, "Linear Stage Limit Home"); }
						if (!ok_)
						{ return; }
					}
				}

				rtn_ = pMsgBox.ShowformInvoke("Are you sure you want to move each linear stage to the home limit switch?" + 
					"\r\n\nCAUTION: Before proceeding, make sure there are no obstructions that will interfere with the movement " + 
					"of all linear stages.", "Linear Stage Limit Home", pMsgBox.E_Buttons.okCancel, 
					pMsgBox.E_AlertType.question, pMsgBox.E_Default.button2, false, pMsgBox.E_DoNoShowType.deleteAllReg);
				if (rtn_ == pMsgBox.E_Return.ok)
				{
					// Under limitHome every checked stage gets a rank, because no position
					// comparison is made. Priority-orientation stages are ranked first.
					createStageMoveSeqOrder(e_MoveType.limitHome, 0);
					p_MoveSeqIndex = 0;

					if (rtn_ == pMsgBox.E_Return.ok)
					{
						for (c_ = 0; c_ < 2; c_++)
						{
							for (s_ = 0; s_ < 2; s_++)
							{
								if (p_MoveSeqOrder[c_, s_]._index == p_MoveSeqIndex && p_MoveSeqOrder[c_, s_]._enabled)
								{
									// Starts stage s_ of controller c_ toward its home limit
									// switch. The Clear and Zero in the name are what
									// stage_ClearLimitZeroRun is given to do.
									ok_ = stage_ClearLimitZeroRun(c_, s_);
									if (ok_)
									{
										p_MoveSeqType = e_MoveType.limitHome;
										p_MoveSeqIndex++;
										p_MoveSeqInProgress = true;
									}
									else
									{
										p_MoveSeqInProgress = false;
										uUtility.ShowInfoMessage("There was a problem moving the controller " + (c_ + 1).ToString() + " linear stage " + 
											(s_ + 1).ToString() + " to the home limit switch.", "Linear Stage Limit Home");
									}
									return;
								}
							}
						}
					}
				}
			}
			catch (Exception ex) { pException.ProcessException(ex, true); }
		}

		/// <summary>
		/// Expands the location group to its full height while the pointer hovers the label.
		/// </summary>
		private void lblLocHover_MouseHover(object sender, EventArgs e)
        {
            grpLoc.Height = LOCATIONS_MAX_HEIGHT;
        }

        /// <summary>
        /// Shrinks the location group only when the pointer lies outside the group's bounds on
        /// screen.
        /// </summary>
        private void checkToMinimizeLocationGroupHeight()
        {
            try
            {
                // grpLoc.Location is in this control's client coordinates, and
                // Control.MousePosition is in screen coordinates. PointToScreen converts the first
                // so the two can be compared. Example: a group at (10, 40) in a control whose
                // client origin is at screen (300, 200) gives a screen rectangle that starts at
                // (310, 240).
                Rectangle r_ = new Rectangle(this.PointToScreen(grpLoc.Location), grpLoc.Size);
                if (!r_.Contains(Control.MousePosition))
                { grpLoc.Height = LOCATIONS_MIN_HEIGHT; }
            }
            catch (Exception ex) { pException.ProcessException(ex, true); }
        }

        #endregion

        #region Event Methods

        /// <summary>
        /// MouseLeave on the group also fires when the pointer moves onto a child control inside
        /// it. The bounds test stops the group from collapsing in that case.
        /// </summary>
        private void grpLoc_MouseLeave(object sender, EventArgs e)
        {
            checkToMinimizeLocationGroupHeight();
        }

        /// <summary>
        /// Entering or leaving the outer control also gives the group a chance to collapse if the
        /// pointer left it without a MouseLeave that collapsed it.
        /// </summary>
        private void vStageUi_MouseEnter(object sender, EventArgs e)
        {
            checkToMinimizeLocationGroupHeight();
        }

        private void vStageUi_MouseLeave(object sender, EventArgs e)
        {
            checkToMinimizeLocationGroupHeight();
        }

        /// <summary>
        /// The sixteen location-name boxes share the same filter, and each box's handler differs
        /// only in which box it serves.
        /// </summary>
        private void txtLocName0_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Work on the key as an integer code, because the filter takes and returns one.
            int c_ = e.KeyChar;
            try
            {
                c_ = uUtility.CheckLetNumUnderDashSpaceOnly(c_);
                // Whatever the filter returns replaces the typed character. A return of 0 marks
                // the key as handled, so the box never receives it.
                e.KeyChar = (char)c_;
                if (c_ == 0)
                { e.Handled = true; }
            }
            catch (Exception ex) { pException.ProcessException(ex, true); }
        }

        /// <summary>
        /// Stores the box's text as the name of location slot 0 on every change, keystroke by
        /// keystroke.
        /// </summary>
        private void txtLocName0_TextChanged(object sender, EventArgs e)
        {
            // Text set by code raises TextChanged too. While p_txtTextChangedByCode is set, the
            // change is not written back to storage.
            if (p_txtTextChangedByCode)
            { return; }
            pStageUi.SetIni_LocName(0, txtLocName0.Text);
        }

        private void txtLocName1_KeyPress(object sender, KeyPressEventArgs e)
        {
            int c_ = e.KeyChar;
            try
            {
                c_ = uUtility.CheckLetNumUnderDashSpaceOnly(c_);
                e.KeyChar = (char)c_;
                if (c_ == 0)
                { e.Handled = true; }
            }
            catch (Exception ex) { pException.ProcessException(ex, true); }
        }

        private void txtLocName1_TextChanged(object sender, EventArgs e)
        {
            if (p_txtTextChangedByCode)
            { return; }
            // Slot numbers match the box numbers, so txtLocName1 writes slot 1.
            pStageUi.SetIni_LocName(1, txtLocName1.Text);
        }
        private void txtLocName2_KeyPress(object sender, KeyPressEventArgs e)
        {
            int c_ = e.KeyChar;
            try
            {
                c_ = uUtility.CheckLetNumUnderDashSpaceOnly(c_);
                e.KeyChar = (char)c_;
                if (c_ == 0)
                { e.Handled = true; }
            }
            catch (Exception ex) { pException.ProcessException(ex, true); }
        }

        private void txtLocName2_TextChanged(object sender, EventArgs e)
        {
            if (p_txtTextChangedByCode)
            { return; }
            pStageUi.SetIni_LocName(2, txtLocName2.Text);
        }

        private void txtLocName3_KeyPress(object sender, KeyPressEventArgs e)
        {
            int c_ = e.KeyChar;
            try
            {
                c_ = uUtility.CheckLetNumUnderDashSpaceOnly(c_);
                e.KeyChar = (char)c_;
                if (c_ == 0)
                { e.Handled = true; }
            }
            catch (Exception ex) { pException.ProcessException(ex, true); }
        }

        private void txtLocName3_TextChanged(object sender, EventArgs e)
        {
            if (p_txtTextChangedByCode)
            { return; }
            pStageUi.SetIni_LocName(3, txtLocName3.Text);
        }

        private void txtLocName4_KeyPress(object sender, KeyPressEventArgs e)
        {
            int c_ = e.KeyChar;
            try
            {
                c_ = uUtility.CheckLetNumUnderDashSpaceOnly(c_);
                e.KeyChar = (char)c_;
                if (c_ == 0)
                { e.Handled = true; }
            }
            catch (Exception ex) { pException.ProcessException(ex, true); }
        }

        private void txtLocName4_TextChanged(object sender, EventArgs e)
        {
            if (p_txtTextChangedByCode)
            { return; }
            pStageUi.SetIni_LocName(4, txtLocName4.Text);
        }

        private void txtLocName5_KeyPress(object sender, KeyPressEventArgs e)
        {
            int c_ = e.KeyChar;
            try
            {
                c_ = uUtility.CheckLetNumUnderDashSpaceOnly(c_);
                e.KeyChar = (char)c_;
                if (c_ == 0)
                { e.Handled = true; }
            }
            catch (Exception ex) { pException.ProcessException(ex, true); }
        }

        private void txtLocName5_TextChanged(object sender, EventArgs e)
        {
            if (p_txtTextChangedByCode)
            { return; }
            pStageUi.SetIni_LocName(5, txtLocName5.Text);
        }

        private void txtLocName6_KeyPress(object sender, KeyPressEventArgs e)
        {
            int c_ = e.KeyChar;
            try
            {
                c_ = uUtility.CheckLetNumUnderDashSpaceOnly(c_);
                e.KeyChar = (char)c_;
                if (c_ == 0)
                { e.Handled = true; }
            }
            catch (Exception ex) { pException.ProcessException(ex, true); }
        }

        private void txtLocName6_TextChanged(object sender, EventArgs e)
        {
            if (p_txtTextChangedByCode)
            { return; }
            pStageUi.SetIni_LocName(6, txtLocName6.Text);
        }

        private void txtLocName7_KeyPress(object sender, KeyPressEventArgs e)
        {
            int c_ = e.KeyChar;
            try
            {
                c_ = uUtility.CheckLetNumUnderDashSpaceOnly(c_);
                e.KeyChar = (char)c_;
                if (c_ == 0)
                { e.Handled = true; }
            }
            catch (Exception ex) { pException.ProcessException(ex, true); }
        }

        private void txtLocName7_TextChanged(object sender, EventArgs e)
        {
            if (p_txtTextChangedByCode)
            { return; }
            pStageUi.SetIni_LocName(7, txtLocName7.Text);
        }

        private void txtLocName8_KeyPress(object sender, KeyPressEventArgs e)
        {
            int c_ = e.KeyChar;
            try
            {
                c_ = uUtility.CheckLetNumUnderDashSpaceOnly(c_);
                e.KeyChar = (char)c_;
                if (c_ == 0)
                { e.Handled = true; }
            }
            catch (Exception ex) { pException.ProcessException(ex, true); }
        }

        private void txtLocName8_TextChanged(object sender, EventArgs e)
        {
            if (p_txtTextChangedByCode)
            { return; }
            pStageUi.SetIni_LocName(8, txtLocName8.Text);
        }

        private void txtLocName9_KeyPress(object sender, KeyPressEventArgs e)
        {
            int c_ = e.KeyChar;
            try
            {
                c_ = uUtility.CheckLetNumUnderDashSpaceOnly(c_);
                e.KeyChar = (char)c_;
                if (c_ == 0)
                { e.Handled = true; }
            }
            catch (Exception ex) { pException.ProcessException(ex, true); }
        }

        private void txtLocName9_TextChanged(object sender, EventArgs e)
        {
            if (p_txtTextChangedByCode)
            { return; }
            pStageUi.SetIni_LocName(9, txtLocName9.Text);
        }

        /// <summary>
        /// Same key filter as the boxes above, applied to box 10.
        /// </summary>
        private void txtLocName10_KeyPress(object sender, KeyPressEventArgs e)
        {
            int c_ = e.KeyChar;
            try
            {
                c_ = uUtility.CheckLetNumUnderDashSpaceOnly(c_);
                e.KeyChar = (char)c_;
                if (c_ == 0)
                { e.Handled = true; }
            }
            catch (Exception ex) { pException.ProcessException(ex, true); }
        }

        private void txtLocName10_TextChanged(object sender, EventArgs e)
        {
            if (p_txtTextChangedByCode)
            { return; }
            // Box 10 writes slot 10. The slots run from 0 to 15 in step with box names txtLocName0
            // through txtLocName15.
            pStageUi.SetIni_LocName(10, txtLocName10.Text);
        }

        private void txtLocName11_KeyPress(object sender, KeyPressEventArgs e)
        {
            int c_ = e.KeyChar;
            try
            {
                c_ = uUtility.CheckLetNumUnderDashSpaceOnly(c_);
                e.KeyChar = (char)c_;
                if (c_ == 0)
                { e.Handled = true; }
            }
            catch (Exception ex) { pException.ProcessException(ex, true); }
        }

        private void txtLocName11_TextChanged(object sender, EventArgs e)
        {
            if (p_txtTextChangedByCode)
            { return; }
            pStageUi.SetIni_LocName(11, txtLocName11.Text);
        }

        private void txtLocName12_KeyPress(object sender, KeyPressEventArgs e)
        {
            int c_ = e.KeyChar;
            try
            {
                c_ = uUtility.CheckLetNumUnderDashSpaceOnly(c_);
                e.KeyChar = (char)c_;
                if (c_ == 0)
                { e.Handled = true; }
            }
            catch (Exception ex) { pException.ProcessException(ex, true); }
        }

        private void txtLocName12_TextChanged(object sender, EventArgs e)
        {
            if (p_txtTextChangedByCode)
            { return; }
            pStageUi.SetIni_LocName(12, txtLocName12.Text);
        }

        private void txtLocName13_KeyPress(object sender, KeyPressEventArgs e)
        {
            int c_ = e.KeyChar;
            try
            {
                c_ = uUtility.CheckLetNumUnderDashSpaceOnly(c_);
                e.KeyChar = (char)c_;
                if (c_ == 0)
                { e.Handled = true; }
            }
            catch (Exception ex) { pException.ProcessException(ex, true); }
        }

        private void txtLocName13_TextChanged(object sender, EventArgs e)
        {
            if (p_txtTextChangedByCode)
            { return; }
            pStageUi.SetIni_LocName(13, txtLocName13.Text);
            }

        private void txtLocName14_KeyPress(object sender, KeyPressEventArgs e)
        {
            int c_ = e.KeyChar;
            try
            {
                c_ = uUtility.CheckLetNumUnderDashSpaceOnly(c_);
                e.KeyChar = (char)c_;
                if (c_ == 0)
                { e.Handled = true; }
            }
            catch (Exception ex) { pException.ProcessException(ex, true); }
        }

        private void txtLocName14_TextChanged(object sender, EventArgs e)
        {
            if (p_txtTextChangedByCode)
            { return; }
            pStageUi.SetIni_LocName(14, txtLocName14.Text);
        }

        private void txtLocName15_KeyPress(object sender, KeyPressEventArgs e)
        {
            int c_ = e.KeyChar;
            try
            {
                c_ = uUtility.CheckLetNumUnderDashSpaceOnly(c_);
                e.KeyChar = (char)c_;
                if (c_ == 0)
                { e.Handled = true; }
            }
            catch (Exception ex) { pException.ProcessException(ex, true); }
        }

        private void txtLocName15_TextChanged(object sender, EventArgs e)
        {
            if (p_txtTextChangedByCode)
            { return; }
            // Box 15 writes slot 15, the last of the sixteen slots.
            pStageUi.SetIni_LocName(15, txtLocName15.Text);
        }

        /// <summary>
        /// While a name box has focus, Set_KeyboardControl is called with its second argument
        /// false, and on Leave it is called again with true. Every name box uses this same pair of
        /// calls.
        /// </summary>
        private void txtLocName0_Enter(object sender, EventArgs e)
        {
            Set_KeyboardControl(false, false);
        }

        /// <summary>
        /// Leave undoes the Enter call by passing true as the second argument, so later focus
        /// changes start from that state.
        /// </summary>
        private void txtLocName0_Leave(object sender, EventArgs e)
        {
            Set_KeyboardControl(false, true);
        }

        private void txtLocName1_Enter(object sender, EventArgs e)
        {
            Set_KeyboardControl(false, false);
        }

        private void txtLocName1_Leave(object sender, EventArgs e)
        {
            Set_KeyboardControl(false, true);
        }

        private void txtLocName2_Enter(object sender, EventArgs e)
        {
            Set_KeyboardControl(false, false);
        }

        private void txtLocName2_Leave(object sender, EventArgs e)
        {
            Set_KeyboardControl(false, true);
        }

        private void txtLocName3_Enter(object sender, EventArgs e)
        {
            Set_KeyboardControl(false, false);
        }

        private void txtLocName3_Leave(object sender, EventArgs e)
        {
            Set_KeyboardControl(false, true);
        }

        private void txtLocName4_Enter(object sender, EventArgs e)
        {
            Set_KeyboardControl(false, false);
        }

        private void txtLocName4_Leave(object sender, EventArgs e)
        {
            Set_KeyboardControl(false, true);
        }

        private void txtLocName5_Enter(object sender, EventArgs e)
        {
            Set_KeyboardControl(false, false);
        }

        private void txtLocName5_Leave(object sender, EventArgs e)
        {
            Set_KeyboardControl(false, true);
        }

        private void txtLocName6_Enter(object sender, EventArgs e)
        {
            Set_KeyboardControl(false, false);
        }

        private void txtLocName6_Leave(object sender, EventArgs e)
        {
            Set_KeyboardControl(false, true);
        }

        private void txtLocName7_Enter(object sender, EventArgs e)
        {
            Set_KeyboardControl(false, false);
        }

        private void txtLocName7_Leave(object sender, EventArgs e)
        {
            Set_KeyboardControl(false, true);
        }

        private void txtLocName8_Enter(object sender, EventArgs e)
        {
            Set_KeyboardControl(false, false);
        }

        private void txtLocName8_Leave(object sender, EventArgs e)
        {
            Set_KeyboardControl(false, true);
        }

        private void txtLocName9_Enter(object sender, EventArgs e)
        {
            Set_KeyboardControl(false, false);
        }

        private void txtLocName9_Leave(object sender, EventArgs e)
        {
            Set_KeyboardControl(false, true);
        }

        private void txtLocName10_Enter(object sender, EventArgs e)
        {
            Set_KeyboardControl(false, false);
        }

        private void txtLocName10_Leave(object sender, EventArgs e)
        {
            Set_KeyboardControl(false, true);
        }

        private void txtLocName11_Enter(object sender, EventArgs e)
        {
            Set_KeyboardControl(false, false);
        }

        private void txtLocName11_Leave(object sender, EventArgs e)
        {
            Set_KeyboardControl(false, true);
        }

        private void txtLocName12_Enter(object sender, EventArgs e)
        {
            Set_KeyboardControl(false, false);
        }

        private void txtLocName12_Leave(object sender, EventArgs e)
        {
            Set_KeyboardControl(false, true);
        }

        private void txtLocName13_Enter(object sender, EventArgs e)
        {
            Set_KeyboardControl(false, false);
        }

        private void txtLocName13_Leave(object sender, EventArgs e)
        {
            Set_KeyboardControl(false, true);
        }

        private void txtLocName14_Enter(object sender, EventArgs e)
        {
            Set_KeyboardControl(false, false);
        }

        private void txtLocName14_Leave(object sender, EventArgs e)
        {
            Set_KeyboardControl(false, true);
        }

        private void txtLocName15_Enter(object sender, EventArgs e)
        {
            Set_KeyboardControl(false, false);
        }

        private void txtLocName15_Leave(object sender, EventArgs e)
        {
            // The last name box turns the keyboard setting back on as it loses focus, like the
            // other fifteen.
            Set_KeyboardControl(false, true);
        }

        #endregion

    }
}
