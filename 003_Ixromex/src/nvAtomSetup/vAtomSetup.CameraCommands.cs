/*
 * Lets pAtomSetup write the setup form's spinners and handles the form's menu, restore, touchup
 * and camera command events. For settings, a user edit goes to a pAtomSetup SetIni setter. Values
 * that code writes into spinners pass through setNudByCode, whose p_nudValueChangedByCode flag
 * makes the ValueChanged handlers ignore them. Camera buttons pass a command, plus a value for the
 * Set buttons, to pAtomSetup.RequestReadWrite. The integration time, GFID and GSK spinners each
 * keep a flag that user edits raise and that Init or Set clear.
 */
using System;
using System.Windows.Forms;
using Ixromex.nuUtility;
using Ixromex.npAtomSetup;
using Ixromex.npException;
using Ixromex.npMsgBox;

namespace Ixromex.nvAtomSetup
{
    // The spinner properties that pAtomSetup sets for the communication, timing and power
    // settings, and the handlers that the designer wires for the camera command buttons.
    internal partial class vAtomSetup : System.Windows.Forms.Form
    {
        #region "spinner properties"
        // Minimum, Maximum and Value are set with the change flag raised, like the other spinner
        // properties, so the ValueChanged handlers do not save what code writes.
        private void setNudByCode(Action set_)
        {
            // Any exception from set_ is dropped, so a Value outside Minimum..Maximum leaves the
            // spinner unchanged without notice. Callers must set the range first. With a range of
            // 0..100, writing Value 150 and then raising Maximum to 200 loses the 150. Raising
            // Maximum first and then writing Value keeps it.
            try
            {
                p_nudValueChangedByCode = true;
                set_();
            }
            catch { }
            // The flag is lowered whether set_ worked or threw, so later user edits reach the
            // ValueChanged handlers again.
            p_nudValueChangedByCode = false;
        }

        /// <summary>
        /// Lowering Maximum below the current Value pulls Value down to it and raises ValueChanged;
        /// the flag keeps that change from being handled as a user edit.
        /// </summary>
        public decimal InudPowerOnDelay_Maximum { set { setNudByCode(() => nudPowerOnDelay.Maximum = value); } }
        /// <summary>
        /// DecimalPlaces and Increment do not change Value, so they are set without the flag.
        /// </summary>
        public int InudPowerOnDelay_DecimalPlaces { set { nudPowerOnDelay.DecimalPlaces = value; } }
        public decimal InudPowerOnDelay_Increment { set { nudPowerOnDelay.Increment = value; } }

        public decimal InudAfterOpenPortDelay_Minimum { set { setNudByCode(() => nudAfterOpenPortDelay.Minimum = value); } }
        public decimal InudAfterOpenPortDelay_Maximum { set { setNudByCode(() => nudAfterOpenPortDelay.Maximum = value); } }
        /// <summary>
        /// A loaded value written here is not mistaken for a user entry and is not written back by
        /// the spinner's handler.
        /// </summary>
        public decimal InudAfterOpenPortDelay_Value { set { setNudByCode(() => nudAfterOpenPortDelay.Value = value); } }
        public int InudAfterOpenPortDelay_DecimalPlaces { set { nudAfterOpenPortDelay.DecimalPlaces = value; } }
        public decimal InudAfterOpenPortDelay_Increment { set { nudAfterOpenPortDelay.Increment = value; } }

        public decimal InudReadWriteDelay_Minimum { set { setNudByCode(() => nudReadWriteDelay.Minimum = value); } }
        public decimal InudReadWriteDelay_Maximum { set { setNudByCode(() => nudReadWriteDelay.Maximum = value); } }
        public decimal InudReadWriteDelay_Value { set { setNudByCode(() => nudReadWriteDelay.Value = value); } }
        public int InudReadWriteDelay_DecimalPlaces { set { nudReadWriteDelay.DecimalPlaces = value; } }
        public decimal InudReadWriteDelay_Increment { set { nudReadWriteDelay.Increment = value; } }

        public decimal InudReadBufferTimeout_Minimum { set { setNudByCode(() => nudReadBufferTimeout.Minimum = value); } }
        public decimal InudReadBufferTimeout_Maximum { set { setNudByCode(() => nudReadBufferTimeout.Maximum = value); } }
        public decimal InudReadBufferTimeout_Value { set { setNudByCode(() => nudReadBufferTimeout.Value = value); } }
        public int InudReadBufferTimeout_DecimalPlaces { set { nudReadBufferTimeout.DecimalPlaces = value; } }
        public decimal InudReadBufferTimeout_Increment { set { nudReadBufferTimeout.Increment = value; } }

        public decimal InudWriteBufferTimeout_Minimum { set { setNudByCode(() => nudWriteBufferTimeout.Minimum = value); } }
        public decimal InudWriteBufferTimeout_Maximum { set { setNudByCode(() => nudWriteBufferTimeout.Maximum = value); } }
        public decimal InudWriteBufferTimeout_Value { set { setNudByCode(() => nudWriteBufferTimeout.Value = value); } }
        public int InudWriteBufferTimeout_DecimalPlaces { set { nudWriteBufferTimeout.DecimalPlaces = value; } }
        public decimal InudWriteBufferTimeout_Increment { set { nudWriteBufferTimeout.Increment = value; } }

        public decimal InudReadBuffFillTimeout_Minimum { set { setNudByCode(() => nudReadBuffFillTimeout.Minimum = value); } }
        public decimal InudReadBuffFillTimeout_Maximum { set { setNudByCode(() => nudReadBuffFillTimeout.Maximum = value); } }
        public decimal InudReadBuffFillTimeout_Value { set { setNudByCode(() => nudReadBuffFillTimeout.Value = value); } }
        public int InudReadBuffFillTimeout_DecimalPlaces { set { nudReadBuffFillTimeout.DecimalPlaces = value; } }
        public decimal InudReadBuffFillTimeout_Increment { set { nudReadBuffFillTimeout.Increment = value; } }

        public decimal InudProcessTimerInterval_Minimum { set { setNudByCode(() => nudProcessTimerInterval.Minimum = value); } }
        public decimal InudProcessTimerInterval_Maximum { set { setNudByCode(() => nudProcessTimerInterval.Maximum = value); } }
        public decimal InudProcessTimerInterval_Value { set { setNudByCode(() => nudProcessTimerInterval.Value = value); } }
        public int InudProcessTimerInterval_DecimalPlaces { set { nudProcessTimerInterval.DecimalPlaces = value; } }
        public decimal InudProcessTimerInterval_Increment { set { nudProcessTimerInterval.Increment = value; } }

        public decimal InudStopCaptureTimeout_Minimum { set { setNudByCode(() => nudStopCaptureTimeout.Minimum = value); } }
        public decimal InudStopCaptureTimeout_Maximum { set { setNudByCode(() => nudStopCaptureTimeout.Maximum = value); } }
        public decimal InudStopCaptureTimeout_Value { set { setNudByCode(() => nudStopCaptureTimeout.Value = value); } }
        public int InudStopCaptureTimeout_DecimalPlaces { set { nudStopCaptureTimeout.DecimalPlaces = value; } }
        public decimal InudStopCaptureTimeout_Increment { set { nudStopCaptureTimeout.Increment = value; } }

        public decimal InudStopComTimeout_Minimum { set { setNudByCode(() => nudStopComTimeout.Minimum = value); } }
        public decimal InudStopComTimeout_Maximum { set { setNudByCode(() => nudStopComTimeout.Maximum = value); } }
        public decimal InudStopComTimeout_Value { set { setNudByCode(() => nudStopComTimeout.Value = value); } }
        public int InudStopComTimeout_DecimalPlaces { set { nudStopComTimeout.DecimalPlaces = value; } }
        public decimal InudStopComTimeout_Increment { set { nudStopComTimeout.Increment = value; } }

        public decimal InudReadWriteFailAttempts_Minimum { set { setNudByCode(() => nudReadWriteFailAttempts.Minimum = value); } }
        public decimal InudReadWriteFailAttempts_Maximum { set { setNudByCode(() => nudReadWriteFailAttempts.Maximum = value); } }
        public decimal InudReadWriteFailAttempts_Value { set { setNudByCode(() => nudReadWriteFailAttempts.Value = value); } }
        public int InudReadWriteFailAttempts_DecimalPlaces { set { nudReadWriteFailAttempts.DecimalPlaces = value; } }
        public decimal InudReadWriteFailAttempts_Increment { set { nudReadWriteFailAttempts.Increment = value; } }

        public decimal InudReadWriteFailRepeatDelay_Minimum { set { setNudByCode(() => nudReadWriteFailRepeatDelay.Minimum = value); } }
        public decimal InudReadWriteFailRepeatDelay_Maximum { set { setNudByCode(() => nudReadWriteFailRepeatDelay.Maximum = value); } }
        public decimal InudReadWriteFailRepeatDelay_Value { set { setNudByCode(() => nudReadWriteFailRepeatDelay.Value = value); } }
        public int InudReadWriteFailRepeatDelay_DecimalPlaces { set { nudReadWriteFailRepeatDelay.DecimalPlaces = value; } }
        public decimal InudReadWriteFailRepeatDelay_Increment { set { nudReadWriteFailRepeatDelay.Increment = value; } }

        public decimal InudReadTimeoutAttempts_Minimum { set { setNudByCode(() => nudReadTimeoutAttempts.Minimum = value); } }
        public decimal InudReadTimeoutAttempts_Maximum { set { setNudByCode(() => nudReadTimeoutAttempts.Maximum = value); } }
        public decimal InudReadTimeoutAttempts_Value { set { setNudByCode(() => nudReadTimeoutAttempts.Value = value); } }
        public int InudReadTimeoutAttempts_DecimalPlaces { set { nudReadTimeoutAttempts.DecimalPlaces = value; } }
        public decimal InudReadTimeoutAttempts_Increment { set { nudReadTimeoutAttempts.Increment = value; } }

        public decimal InudReadTimeoutRepeatDelay_Minimum { set { setNudByCode(() => nudReadTimeoutRepeatDelay.Minimum = value); } }
        public decimal InudReadTimeoutRepeatDelay_Maximum { set { setNudByCode(() => nudReadTimeoutRepeatDelay.Maximum = value); } }
        public decimal InudReadTimeoutRepeatDelay_Value { set { setNudByCode(() => nudReadTimeoutRepeatDelay.Value = value); } }
        public int InudReadTimeoutRepeatDelay_DecimalPlaces { set { nudReadTimeoutRepeatDelay.DecimalPlaces = value; } }
        public decimal InudReadTimeoutRepeatDelay_Increment { set { nudReadTimeoutRepeatDelay.Increment = value; } }
        #endregion

        #region "menu and defaults"
        private void mnuExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Puts every setting that has a public default in pAtomSetup back to that default, after
        /// the user confirms. The setters refresh the controls.
        /// </summary>
        private void btnRestoreDefaults_Click(object sender, EventArgs e)
        {
            // Every default is applied through its setter, so the controls and the stored settings
            // change together.
            try
            {
                // Any answer other than OK returns before a setting changes.
                if (pMsgBox.ShowformInvoke("Are you sure you want to reset all Atom setup settings to the factory default values?", "Restore Default Values", pMsgBox.E_Buttons.okCancel, pMsgBox.E_AlertType.question, pMsgBox.E_Default.button1, false, pMsgBox.E_DoNoShowType.deleteAllReg) != pMsgBox.E_Return.ok)
                    return;
                // The setters run one after another inside the try. An exception part way through
                // leaves the earlier settings at their defaults and the later ones unchanged, and
                // goes to pException.ProcessException.
                pAtomSetup.SetIni_ReadWriteDelay(pAtomSetup.READ_WRITE_DELAY_DEFAULT);
                pAtomSetup.SetIni_ReadBufferTimeout(pAtomSetup.READ_BUFFER_TIMEOUT_DEFAULT);
                pAtomSetup.SetIni_WriteBufferTimeout(pAtomSetup.WRITE_BUFFER_TIMEOUT_DEFAULT);
                pAtomSetup.SetIni_ReadBuffFillTimeout(pAtomSetup.READ_BUFF_FILL_TIMEOUT_DEFAULT);
                pAtomSetup.SetIni_ProcessTimerInterval(pAtomSetup.PROCESS_TIMER_INTERVAL_DEFAULT);
                pAtomSetup.SetIni_StopCaptureTimeout(pAtomSetup.STOP_CAPTURE_TIMEOUT_DEFAULT);
                pAtomSetup.SetIni_StopComTimeout(pAtomSetup.STOP_COM_TIMEOUT_DEFAULT);
                pAtomSetup.SetIni_ReadWriteFailAttempts(pAtomSetup.READ_WRITE_FAIL_ATTEMPTS_DEFAULT);
                pAtomSetup.SetIni_ReadWriteFailRepeatDelay(pAtomSetup.READ_WRITE_FAIL_REPEAT_DELAY_DEFAULT);
                pAtomSetup.SetIni_ReadTimeoutAttempts(pAtomSetup.READ_TIMEOUT_ATTEMPTS_DEFAULT);
                pAtomSetup.SetIni_ReadTimeoutRepeatDelay(pAtomSetup.READ_TIMEOUT_REPEAT_DELAY_DEFAULT);
                pAtomSetup.SetIni_PowerOnDelay(pAtomSetup.POWER_ON_DELAY_DEFAULT);
                pAtomSetup.SetIni_CyclePowerAttempts(pAtomSetup.CYCLE_POWER_ATTEMPTS_DEFAULT);
                pAtomSetup.SetIni_CycleStartDelay(pAtomSetup.CYCLE_START_DELAY_DEFAULT);
                pAtomSetup.SetIni_CyclePowerOffOnDelay(pAtomSetup.CYCLE_POWER_OFF_ON_DELAY_DEFAULT);
                pAtomSetup.SetIni_CyclePowerNextDelay(pAtomSetup.CYCLE_POWER_NEXT_DELAY_DEFAULT);
                pAtomSetup.SetIni_DetTempInterval(pAtomSetup.DET_TEMP_INTERVAL_DEFAULT);
                pAtomSetup.SetIni_DetTempTouchupDelay(pAtomSetup.DET_TEMP_TOUCHUP_DELAY_DEFAULT);
                pAtomSetup.SetIni_DetTempAveraging(pAtomSetup.DET_TEMP_AVERAGING_DEFAULT);
                pAtomSetup.SetIni_DetTempMaxChange(pAtomSetup.DET_TEMP_MAX_CHANGE_DEFAULT);
                pAtomSetup.SetIni_DetTempMaxReadings(pAtomSetup.DET_TEMP_MAX_READINGS_DEFAULT);
                pAtomSetup.SetIni_ShutterExists(pAtomSetup.SHUTTER_EXISTS_DEFAULT);
                pAtomSetup.SetIni_ShutterTouchup(pAtomSetup.SHUTTER_TOUCHUP_DEFAULT);
                pAtomSetup.SetIni_ShutterClosingDuration(pAtomSetup.SHUTTER_CLOSING_DURATION_DEFAULT);
                pAtomSetup.SetIni_ShutterOpeningDuration(pAtomSetup.SHUTTER_OPENING_DURATION_DEFAULT);
                pAtomSetup.SetIni_TouchupTempChange(pAtomSetup.TOUCHUP_TEMP_CHANGE_DEFAULT);
                pAtomSetup.SetIni_TouchupMinInterval(pAtomSetup.TOUCHUP_MIN_INTERVAL_DEFAULT);
                pAtomSetup.SetIni_TouchupMaxInterval(pAtomSetup.TOUCHUP_MAX_INTERVAL_DEFAULT);
                pAtomSetup.SetIni_TouchupCalChangeRepeat(pAtomSetup.TOUCHUP_CAL_CHANGE_REPEAT_DEFAULT);
                pAtomSetup.SetIni_TouchupCorrectionLimiting(pAtomSetup.TOUCHUP_CORRECTION_LIMITING_DEFAULT);
                pAtomSetup.SetIni_TouchupMaxCorrection(pAtomSetup.TOUCHUP_MAX_CORRECTION_DEFAULT);
                // These shape a running touchup, so they are left as they are while one runs,
                // as their own controls refuse a change then.
                if (pAtomSetup.g_ProcessActive != pAtomSetup.E_Process.touchup)
                {
                    pAtomSetup.SetIni_TouchupPreImagesToSkip(pAtomSetup.TOUCHUP_PRE_IMAGES_TO_SKIP_DEFAULT);
                    pAtomSetup.SetIni_TouchupImages(pAtomSetup.TOUCHUP_IMAGES_DEFAULT);
                    pAtomSetup.SetIni_TouchupsToAverage(pAtomSetup.TOUCHUPS_TO_AVERAGE_DEFAULT);
                    // The rank and convolution defaults are cast to E_TouchupAreaFilter because
                    // those setters take the enum.
                    pAtomSetup.SetIni_TouchupRankFilterSize((pAtomSetup.E_TouchupAreaFilter)pAtomSetup.TOUCHUP_RANK_FILTER_SIZE_DEFAULT);
                    pAtomSetup.SetIni_TouchupConvFilterSize((pAtomSetup.E_TouchupAreaFilter)pAtomSetup.TOUCHUP_CONV_FILTER_SIZE_DEFAULT);
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }
        #endregion

        #region "touchup correction"
        private void chkTouchupCorrectionLimiting_Click(object sender, EventArgs e)
        {
            // The stored flag in pAtomSetup is inverted, not the box's Checked state, so the
            // result depends on what pAtomSetup holds and not on what the box shows.
            pAtomSetup.SetIni_TouchupCorrectionLimiting(!pAtomSetup.g_TouchupCorrectionLimiting);
        }

        private void nudTouchupMaxCorrection_ValueChanged(object sender, EventArgs e)
        {
            // Writes made through setNudByCode are skipped, so only user edits are saved; the
            // decimal value is converted to double for the setter.
            if (p_nudValueChangedByCode)
                return;
            pAtomSetup.SetIni_TouchupMaxCorrection((double)nudTouchupMaxCorrection.Value);
        }

        /// <summary>
        /// Same rule as the median filter size: refused while a touchup runs, and index 0..13 is
        /// cast straight to E_TouchupAreaFilter.
        /// </summary>
        private void cboTouchupConvFilterSize_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // When the change is refused, the stored size is passed back to the setter so the list
            // shows it again, and the user's choice is dropped.
            if (pAtomSetup.g_ProcessActive == pAtomSetup.E_Process.touchup)
            {
                uUtility.ShowInfoMessage("This setting cannot be changed while a touchup calibration is in progress.", "Touchup Smoothing Filter Size");
                pAtomSetup.SetIni_TouchupConvFilterSize(pAtomSetup.g_TouchupConvFilterSize);
                return;
            }
            pAtomSetup.SetIni_TouchupConvFilterSize((pAtomSetup.E_TouchupAreaFilter)cboTouchupConvFilterSize.SelectedIndex);
        }
        #endregion

        #region "camera commands"
        // Each Get and Set button sends one command through pAtomSetup; the answer is shown by
        // pAtomSetup through the Ilbl properties. The Init buttons put the default into the set
        // control, and initControls runs them when the form opens.
        private void btnHandshake_Click(object sender, EventArgs e) { pAtomSetup.RequestReadWrite(pAtomSetup.E_Command.handshake); }
        private void btnGetAFEgain_Click(object sender, EventArgs e) { pAtomSetup.RequestReadWrite(pAtomSetup.E_Command.getAFEgain); }
        private void btnGetFPATemp_Click(object sender, EventArgs e) { pAtomSetup.RequestReadWrite(pAtomSetup.E_Command.getFPATemp); }
        private void btnGetSysTemp_Click(object sender, EventArgs e) { pAtomSetup.RequestReadWrite(pAtomSetup.E_Command.getSYSTemp); }
        private void btnGetShutter_Click(object sender, EventArgs e) { pAtomSetup.RequestReadWrite(pAtomSetup.E_Command.getShutter); }
        // 0 opens and 1 closes the shutter, as in pAtomSetup's shutter processes.
        private void btnOpenShutter_Click(object sender, EventArgs e) { pAtomSetup.RequestReadWrite(pAtomSetup.E_Command.setShutter, 0); }
        private void btnCloseShutter_Click(object sender, EventArgs e) { pAtomSetup.RequestReadWrite(pAtomSetup.E_Command.setShutter, 1); }

        private void btnInitGain_Click(object sender, EventArgs e)
        {
            // Only selects the default gain; nothing is sent until Set is pressed. GAIN_DEFAULT is
            // used as a list index here, and btnSetGain_Click sends the index itself, so a gain's
            // list position and its value are the same number.
            cboSetGain.SelectedIndex = (int)pAtomSetup.GAIN_DEFAULT;
        }
        private void btnGetGain_Click(object sender, EventArgs e) { pAtomSetup.RequestReadWrite(pAtomSetup.E_Command.getGain); }
        private void btnSetGain_Click(object sender, EventArgs e)
        {
            // SelectedIndex is -1 while nothing is chosen, and then no command is sent.
            if (cboSetGain.SelectedIndex >= 0)
                pAtomSetup.RequestReadWrite(pAtomSetup.E_Command.setGain, cboSetGain.SelectedIndex);
        }

        private void btnInitIntTime_Click(object sender, EventArgs e)
        {
            // The default is written with the code flag raised, so nudSetIntTime_ValueChanged does
            // not count it as a user entry. The entry flag is then cleared in case an earlier edit
            // raised it.
            setNudByCode(() => nudSetIntTime.Value = (decimal)pAtomSetup.INT_TIME_DEFAULT);
            p_SetIntTime_NewValEntered = false;
        }
        private void btnGetIntTime_Click(object sender, EventArgs e) { pAtomSetup.RequestReadWrite(pAtomSetup.E_Command.getIntTime); }
        private void btnSetIntTime_Click(object sender, EventArgs e)
        {
            // The spinner's decimal value is requested as a double. The entry flag is then cleared
            // because the shown value is the one just requested.
            pAtomSetup.RequestReadWrite(pAtomSetup.E_Command.setIntTime, (double)nudSetIntTime.Value);
            p_SetIntTime_NewValEntered = false;
        }
        private void nudSetIntTime_ValueChanged(object sender, EventArgs e)
        {
            if (p_nudValueChangedByCode)
                return;
            // Any change not made through setNudByCode counts as a user entry, including the steps
            // wheelStep makes.
            p_SetIntTime_NewValEntered = true;
        }
        /// <summary>
        /// The wheel goes through wheelStep instead of the spinner's own wheel handling.
        /// </summary>
        private void nudSetIntTime_MouseWheel(object sender, MouseEventArgs e) { wheelStep(nudSetIntTime, e); }

        private void btnInitGFID_Click(object sender, EventArgs e)
        {
            // This follows the same Init pattern as integration time: the default is written
            // without raising p_SetGFID_NewValEntered, and then that flag is cleared.
            setNudByCode(() => nudSetGFID.Value = (decimal)pAtomSetup.GFID_DEFAULT);
            p_SetGFID_NewValEntered = false;
        }
        private void btnGetGFID_Click(object sender, EventArgs e) { pAtomSetup.RequestReadWrite(pAtomSetup.E_Command.getGFID); }
        private void btnSetGFID_Click(object sender, EventArgs e)
        {
            // Requests the spinner's value as a double, then clears p_SetGFID_NewValEntered; GSK's
            // Set button does the same with its own flag.
            pAtomSetup.RequestReadWrite(pAtomSetup.E_Command.setGFID, (double)nudSetGFID.Value);
            p_SetGFID_NewValEntered = false;
        }
        private void nudSetGFID_ValueChanged(object sender, EventArgs e)
        {
            if (p_nudValueChangedByCode)
                return;
            p_SetGFID_NewValEntered = true;
        }
        private void nudSetGFID_MouseWheel(object sender, MouseEventArgs e) { wheelStep(nudSetGFID, e); }

        private void btnInitGSK_Click(object sender, EventArgs e)
        {
            // This follows the same Init pattern for GSK, using p_SetGSK_NewValEntered.
            setNudByCode(() => nudSetGSK.Value = (decimal)pAtomSetup.GSK_DEFAULT);
            p_SetGSK_NewValEntered = false;
        }
        private void btnGetGSK_Click(object sender, EventArgs e) { pAtomSetup.RequestReadWrite(pAtomSetup.E_Command.getGSK); }
        private void btnSetGSK_Click(object sender, EventArgs e)
        {
            pAtomSetup.RequestReadWrite(pAtomSetup.E_Command.setGSK, (double)nudSetGSK.Value);
            p_SetGSK_NewValEntered = false;
        }
        private void nudSetGSK_ValueChanged(object sender, EventArgs e)
        {
            if (p_nudValueChangedByCode)
                return;
            p_SetGSK_NewValEntered = true;
        }
        /// <summary>
        /// All three Set spinners route the wheel here, so their wheel steps count as user entries
        /// in their ValueChanged handlers.
        /// </summary>
        private void nudSetGSK_MouseWheel(object sender, MouseEventArgs e) { wheelStep(nudSetGSK, e); }

        /// <summary>
        /// One increment per wheel event, and only when it stays inside Minimum..Maximum; the
        /// event is marked handled so the form does not scroll.
        /// </summary>
        private void wheelStep(NumericUpDown nud_, MouseEventArgs e)
        {
            // The cast to HandledMouseEventArgs relies on WinForms passing that type for wheel
            // events; if it does not, the exception goes to pException.ProcessException. Marking
            // the event handled also stops the spinner's own wheel step, which can move several
            // increments per notch.
            try
            {
                // Take Minimum 0, Maximum 10, Increment 0.5 and Value 9.8. Wheel-up needs Value <=
                // 9.5, so nothing changes; wheel-down gives 9.3. A step that would cross a bound
                // is skipped, not clamped, and a Delta of 0 changes nothing.
                if (e.Delta < 0 && nud_.Value >= nud_.Minimum + nud_.Increment)
                    nud_.Value -= nud_.Increment;
                else if (e.Delta > 0 && nud_.Value <= nud_.Maximum - nud_.Increment)
                    nud_.Value += nud_.Increment;
                ((HandledMouseEventArgs)e).Handled = true;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }
        #endregion
    }
}
