/*
 * Backs the three-channel power-supply settings window: it saves the user's edits to each
 * channel's enable, cycle, voltage and current-limit controls into the shared pInstChannels
 * settings, runs per-channel output tests against the instrument, and copies one channel's reading
 * texts to the lock-in and save/export windows. Other code pushes values into the controls through
 * the write-only I-prefixed properties, which raise p_nudValueChangedByCode around each numeric
 * change so the ValueChanged handlers skip saving them back. The checkboxes have AutoCheck off, so
 * a click only inverts the stored setting, and the box itself changes through a property or
 * DisplayOutputTestStatus. Most edits are refused while uUtility.IsInstrumentInUse reports true,
 * and a refused numeric control is reset from the stored value. Load sets pInstChannels.g_FLoaded
 * and FormClosed clears it, while FormClosing saves the window position unless
 * StopTestsAndCloseWindow declines the close.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Ixromex.npInstUi;
using Ixromex.npInstChannels;
using Ixromex.nuUtility;
using Ixromex.npMsgBox;
using Ixromex.npLitUi;
using Ixromex.npLitAdvSaveExp;
using Ixromex.npException;
using Ixromex.npUserPref;
using Ixromex.npInstOhmsLaw;

namespace Ixromex.nvInstChannels
{
    partial class vInstChannels
    {
        public vInstChannels()
        {
            // InitializeComponent must run first, since the MouseWheel subscriptions below need
            // the controls it creates.
            InitializeComponent();
            Text = "Instrument Series 2230 Settings";
            ShowInTaskbar = false;
            // Each of these six handlers moves its control by one Increment per wheel event and
            // marks the event handled, so the control does not also apply its own wheel step,
            // which is scaled by the system's scroll-lines setting.
            nudChanVolt0.MouseWheel += nudChanVolt0_MouseWheel;
            nudChanVolt1.MouseWheel += nudChanVolt1_MouseWheel;
            nudChanVolt2.MouseWheel += nudChanVolt2_MouseWheel;
            nudChanCurLim0.MouseWheel += nudChanCurLim0_MouseWheel;
            nudChanCurLim1.MouseWheel += nudChanCurLim1_MouseWheel;
            nudChanCurLim2.MouseWheel += nudChanCurLim2_MouseWheel;
        }

        /// <summary>
        /// Runs when the form is first shown; any exception goes to pException.ProcessException
        /// instead of ending the load.
        /// </summary>
        private void vInstChannels_Load(object sender, EventArgs e)
        {
            try
            {
                KeyPreview = true;
                setFormSizeAndLocation();
                // initControls and DisplayOutputTestStatus only copy shared state into controls,
                // so they do not depend on the loaded flag.
                initControls();
                DisplayOutputTestStatus();
                // The loaded flag is raised before the two pInstChannels calls below, so any check
                // of g_FLoaded made during them already sees true.
                pInstChannels.g_FLoaded = true;
                pInstChannels.SetIni_vInstChannels();
                pInstChannels.Set_vInstChannels();
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Chooses between the saved position and a default spot beside the main window's slider
        /// panel; exceptions are reported, not rethrown.
        /// </summary>
        private void setFormSizeAndLocation()
        {
            Point point1 = new Point();
            Point point2 = new Point();
            try
            {
                // The saved Top and Left are used only when the preference is on, both are
                // non-negative and the whole form fits inside uMain.VUi's size; with VUi 1000 wide
                // and this form 580 wide, a saved Left of 420 is kept but 421 falls back to the
                // default.
                if (pUserPref.g_RemWindowLocAndSize && pInstChannels.g_WindowTop >= 0 && pInstChannels.g_WindowLeft >= 0 && pInstChannels.g_WindowTop <= uMain.VUi.Height - Height && pInstChannels.g_WindowLeft <= uMain.VUi.Width - Width)
                {
                    Top = pInstChannels.g_WindowTop;
                    Left = pInstChannels.g_WindowLeft;
                }
                else
                {
                    // The default anchor is the right edge and top of the slider panel, in VUi
                    // client coordinates; PointToScreen converts it because a top-level form's
                    // Location is in screen coordinates.
                    point1 = new Point(uMain.VUi.IpanSlider_Left + uMain.VUi.IpanSlider_Width, uMain.VUi.IpanSlider_Top);
                    point2 = uMain.VUi.PointToScreen(point1);
                    // InitializeComponent sets StartPosition to Manual, so this Location is kept
                    // when the form is shown.
                    Location = point2;
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Can veto the close: when uUtility.StopTestsAndCloseWindow returns false, the close is
        /// cancelled and the position is not saved.
        /// </summary>
        private void vInstChannels_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (!uUtility.StopTestsAndCloseWindow(false, false, true))
                {
                    e.Cancel = true;
                    return;
                }
                // These coordinates are what setFormSizeAndLocation reads the next time the form
                // loads.
                pInstChannels.g_WindowTop = Top;
                pInstChannels.g_WindowLeft = Left;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Cleared only once the form has really closed, so a cancelled close leaves the loaded
        /// flag set.
        /// </summary>
        private void vInstChannels_FormClosed(object sender, FormClosedEventArgs e)
        {
            pInstChannels.g_FLoaded = false;
        }

        /// <summary>
        /// Forwards to the shared key handling in uUtility; because KeyPreview is on, this also
        /// fires for keys typed into child controls.
        /// </summary>
        private void vInstChannels_KeyDown(object sender, KeyEventArgs e)
        {
            uUtility.KeyIsDown(e);
        }

        /// <summary>
        /// KeyPress is forwarded separately because it carries the typed character, not the key
        /// code.
        /// </summary>
        private void vInstChannels_KeyPress(object sender, KeyPressEventArgs e)
        {
            uUtility.KeyIsPress(e);
        }

        /// <summary>
        /// Shows the setup-required marker from pInstUi.g_SetupRequired; later changes come in
        /// through IlblSetupRequired_Visible.
        /// </summary>
        private void initControls()
        {
            lblSetupRequired.Visible = pInstUi.g_SetupRequired;
        }

        /// <summary>
        /// Public so other code can re-sync the three Output boxes from shared state; with
        /// AutoCheck off, clicking a box does not change it, so this method is what updates them in
        /// the output test path.
        /// </summary>
        public void DisplayOutputTestStatus()
        {
            // A box is checked only when its channel's output is on at voltageLevel; on at
            // voltage0, or off, clears it, and any other state or level leaves the box as it was.
            switch (pInstChannels.g_OutputState[0])
            {
                case pInstUi.E_OutputState.stateOff:
                    chkChanOutputTest0.Checked = false;
                    break;
                case pInstUi.E_OutputState.stateOn:
                    switch (pInstChannels.g_OutputLevel[0])
                    {
                        case pInstChannels.E_ChanOutputLevel.voltage0:
                            chkChanOutputTest0.Checked = false;
                            break;
                        case pInstChannels.E_ChanOutputLevel.voltageLevel:
                            chkChanOutputTest0.Checked = true;
                            break;
                    }
                    break;
            }
            // Same mapping for the second channel's box.
            switch (pInstChannels.g_OutputState[1])
            {
                case pInstUi.E_OutputState.stateOff:
                    chkChanOutputTest1.Checked = false;
                    break;
                case pInstUi.E_OutputState.stateOn:
                    switch (pInstChannels.g_OutputLevel[1])
                    {
                        case pInstChannels.E_ChanOutputLevel.voltage0:
                            chkChanOutputTest1.Checked = false;
                            break;
                        case pInstChannels.E_ChanOutputLevel.voltageLevel:
                            chkChanOutputTest1.Checked = true;
                            break;
                    }
                    break;
            }
            // Same mapping for the third channel's box.
            switch (pInstChannels.g_OutputState[2])
            {
                case pInstUi.E_OutputState.stateOff:
                    chkChanOutputTest2.Checked = false;
                    break;
                case pInstUi.E_OutputState.stateOn:
                    switch (pInstChannels.g_OutputLevel[2])
                    {
                        case pInstChannels.E_ChanOutputLevel.voltage0:
                            chkChanOutputTest2.Checked = false;
                            break;
                        case pInstChannels.E_ChanOutputLevel.voltageLevel:
                            chkChanOutputTest2.Checked = true;
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// The calculator is opened through pInstOhmsLaw with the main window passed in, not this
        /// form.
        /// </summary>
        private void btnOhmsLawCalculator_Click(object sender, EventArgs e)
        {
            pInstOhmsLaw.Showform(uMain.VUi);
        }

        /// <summary>
        /// A click never flips the box itself; the stored g_ChanEnable flag is inverted and saved
        /// through SetIni_ChanEnable, and the box follows only when IchkChanEnable0_Checked is set.
        /// </summary>
        private void chkChanEnable0_Click(object sender, EventArgs e)
        {
            // The first argument is the same flag that OutputTestClicked passes through as
            // dispMsg_; while the instrument is in use the click changes nothing.
            if (uUtility.IsInstrumentInUse(true, "This setting cannnot be changed", "Channel 1 Enable")) return;
            pInstChannels.SetIni_ChanEnable(0, !pInstChannels.g_ChanEnable[0]);
        }

        private void chkChanEnable1_Click(object sender, EventArgs e)
        {
            if (uUtility.IsInstrumentInUse(true, "This setting cannnot be changed", "Channel 2 Enable")) return;
            // Same toggle for channel index 1, shown to the user as Channel 2.
            pInstChannels.SetIni_ChanEnable(1, !pInstChannels.g_ChanEnable[1]);
        }

        private void chkChanEnable2_Click(object sender, EventArgs e)
        {
            if (uUtility.IsInstrumentInUse(true, "This setting cannnot be changed", "Channel 3 Enable")) return;
            // Same toggle for channel index 2, shown as Channel 3.
            pInstChannels.SetIni_ChanEnable(2, !pInstChannels.g_ChanEnable[2]);
        }

        /// <summary>
        /// Cycle follows the Enable pattern: the stored g_ChanCycle flag is inverted, not the box's
        /// Checked value.
        /// </summary>
        private void chkChanCycle0_Click(object sender, EventArgs e)
        {
            if (uUtility.IsInstrumentInUse(true, "This setting cannnot be changed", "Channel 1 Cycle")) return;
            pInstChannels.SetIni_ChanCycle(0, !pInstChannels.g_ChanCycle[0]);
        }

        private void chkChanCycle1_Click(object sender, EventArgs e)
        {
            if (uUtility.IsInstrumentInUse(true, "This setting cannnot be changed", "Channel 2 Cycle")) return;
            // Same cycle toggle for channel index 1.
            pInstChannels.SetIni_ChanCycle(1, !pInstChannels.g_ChanCycle[1]);
        }

        private void chkChanCycle2_Click(object sender, EventArgs e)
        {
            if (uUtility.IsInstrumentInUse(true, "This setting cannnot be changed", "Channel 3 Cycle")) return;
            // Same cycle toggle for channel index 2.
            pInstChannels.SetIni_ChanCycle(2, !pInstChannels.g_ChanCycle[2]);
        }

        /// <summary>
        /// Saves a user-edited voltage for channel index 0; the flag check makes it ignore changes
        /// made through the I-prefixed setters.
        /// </summary>
        private void nudChanVolt0_ValueChanged(object sender, EventArgs e)
        {
            if (p_nudValueChangedByCode) return;
            // While the instrument is in use the edit is undone by writing the stored voltage back
            // through InudChanVolt0_Value, which raises the flag so this handler does not save the
            // restored value.
            if (uUtility.IsInstrumentInUse(true, "This setting cannnot be changed", "Channel 1 Voltage"))
            {
                InudChanVolt0_Value = (decimal)pInstChannels.g_ChanVolt[0];
                return;
            }
            // NumericUpDown holds a decimal while the shared settings hold doubles, hence the
            // casts in both directions.
            pInstChannels.SetIni_ChanVolt(0, (double)nudChanVolt0.Value);
        }

        /// <summary>
        /// Same guard, restore and save for channel index 1.
        /// </summary>
        private void nudChanVolt1_ValueChanged(object sender, EventArgs e)
        {
            if (p_nudValueChangedByCode) return;
            if (uUtility.IsInstrumentInUse(true, "This setting cannnot be changed", "Channel 2 Voltage"))
            {
                InudChanVolt1_Value = (decimal)pInstChannels.g_ChanVolt[1];
                return;
            }
            pInstChannels.SetIni_ChanVolt(1, (double)nudChanVolt1.Value);
        }

        /// <summary>
        /// Same guard, restore and save for channel index 2.
        /// </summary>
        private void nudChanVolt2_ValueChanged(object sender, EventArgs e)
        {
            if (p_nudValueChangedByCode) return;
            if (uUtility.IsInstrumentInUse(true, "This setting cannnot be changed", "Channel 3 Voltage"))
            {
                InudChanVolt2_Value = (decimal)pInstChannels.g_ChanVolt[2];
                return;
            }
            pInstChannels.SetIni_ChanVolt(2, (double)nudChanVolt2.Value);
        }

        /// <summary>
        /// Replaces the control's default wheel behaviour with one bounded step; the Handled flag
        /// set at the end of the try block stops the control from stepping as well.
        /// </summary>
        private void nudChanVolt0_MouseWheel(object sender, MouseEventArgs e)
        {
            try
            {
                // While the instrument is in use the control is reset to the stored voltage and
                // this handler applies no step.
                if (uUtility.IsInstrumentInUse(true, "This setting cannnot be changed", "Channel 1 Voltage"))
                {
                    InudChanVolt0_Value = (decimal)pInstChannels.g_ChanVolt[0];
                    return;
                }
                // Only the sign of Delta is used, so a fast spin that reports a large Delta still
                // moves a single Increment, and a Delta of zero moves nothing.
                if (e.Delta < 0)
                {
                    // The step is taken only if the result stays in range: with Minimum 1 and
                    // Increment 1, a value of 2 steps to 1 while 1 stays at 1, so NumericUpDown
                    // never sees an out-of-range Value.
                    if (nudChanVolt0.Value >= nudChanVolt0.Minimum + nudChanVolt0.Increment)
                    {
                        nudChanVolt0.Value -= nudChanVolt0.Increment;
                    }
                }
                else if (e.Delta > 0)
                {
                    // Mirror check at the top: with Maximum 1000 and Increment 1, 999 steps to
                    // 1000 and 1000 stays; the assignment raises ValueChanged, which saves the new
                    // voltage.
                    if (nudChanVolt0.Value <= nudChanVolt0.Maximum - nudChanVolt0.Increment)
                    {
                        nudChanVolt0.Value += nudChanVolt0.Increment;
                    }
                }
                ((HandledMouseEventArgs)e).Handled = true;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Same single-step wheel logic for the channel index 1 voltage.
        /// </summary>
        private void nudChanVolt1_MouseWheel(object sender, MouseEventArgs e)
        {
            try
            {
                if (uUtility.IsInstrumentInUse(true, "This setting cannnot be changed", "Channel 2 Voltage"))
                {
                    InudChanVolt1_Value = (decimal)pInstChannels.g_ChanVolt[1];
                    return;
                }
                if (e.Delta < 0)
                {
                    if (nudChanVolt1.Value >= nudChanVolt1.Minimum + nudChanVolt1.Increment)
                    {
                        nudChanVolt1.Value -= nudChanVolt1.Increment;
                    }
                }
                else if (e.Delta > 0)
                {
                    if (nudChanVolt1.Value <= nudChanVolt1.Maximum - nudChanVolt1.Increment)
                    {
                        nudChanVolt1.Value += nudChanVolt1.Increment;
                    }
                }
                ((HandledMouseEventArgs)e).Handled = true;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Same single-step wheel logic for the channel index 2 voltage.
        /// </summary>
        private void nudChanVolt2_MouseWheel(object sender, MouseEventArgs e)
        {
            try
            {
                if (uUtility.IsInstrumentInUse(true, "This setting cannnot be changed", "Channel 3 Voltage"))
                {
                    InudChanVolt2_Value = (decimal)pInstChannels.g_ChanVolt[2];
                    return;
                }
                if (e.Delta < 0)
                {
                    if (nudChanVolt2.Value >= nudChanVolt2.Minimum + nudChanVolt2.Increment)
                    {
                        nudChanVolt2.Value -= nudChanVolt2.Increment;
                    }
                }
                else if (e.Delta > 0)
                {
                    if (nudChanVolt2.Value <= nudChanVolt2.Maximum - nudChanVolt2.Increment)
                    {
                        nudChanVolt2.Value += nudChanVolt2.Increment;
                    }
                }
                ((HandledMouseEventArgs)e).Handled = true;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Current limits are stored in mA, matching the mA label beside the control; the guard,
        /// restore and save follow the voltage handlers.
        /// </summary>
        private void nudChanCurLim0_ValueChanged(object sender, EventArgs e)
        {
            if (p_nudValueChangedByCode) return;
            if (uUtility.IsInstrumentInUse(true, "This setting cannnot be changed", "Channel 1 Current Limit"))
            {
                InudChanCurLim0_Value = (decimal)pInstChannels.g_ChanCurLim_mA[0];
                return;
            }
            pInstChannels.SetIni_ChanCurLim(0, (double)nudChanCurLim0.Value);
        }

        /// <summary>
        /// Same current-limit handling for channel index 1.
        /// </summary>
        private void nudChanCurLim1_ValueChanged(object sender, EventArgs e)
        {
            if (p_nudValueChangedByCode) return;
            if (uUtility.IsInstrumentInUse(true, "This setting cannnot be changed", "Channel 2 Current Limit"))
            {
                InudChanCurLim1_Value = (decimal)pInstChannels.g_ChanCurLim_mA[1];
                return;
            }
            pInstChannels.SetIni_ChanCurLim(1, (double)nudChanCurLim1.Value);
        }

        /// <summary>
        /// Same current-limit handling for channel index 2.
        /// </summary>
        private void nudChanCurLim2_ValueChanged(object sender, EventArgs e)
        {
            if (p_nudValueChangedByCode) return;
            if (uUtility.IsInstrumentInUse(true, "This setting cannnot be changed", "Channel 3 Current Limit"))
            {
                InudChanCurLim2_Value = (decimal)pInstChannels.g_ChanCurLim_mA[2];
                return;
            }
            pInstChannels.SetIni_ChanCurLim(2, (double)nudChanCurLim2.Value);
        }

        /// <summary>
        /// Same bounded step as the voltage wheel handlers; with InitializeComponent's range of 1
        /// to 1000 and the default Increment of 1, a limit of 1 cannot step down and 1000 cannot
        /// step up.
        /// </summary>
        private void nudChanCurLim0_MouseWheel(object sender, MouseEventArgs e)
        {
            try
            {
                if (uUtility.IsInstrumentInUse(true, "This setting cannnot be changed", "Channel 1 Current Limit"))
                {
                    InudChanCurLim0_Value = (decimal)pInstChannels.g_ChanCurLim_mA[0];
                    return;
                }
                if (e.Delta < 0)
                {
                    if (nudChanCurLim0.Value >= nudChanCurLim0.Minimum + nudChanCurLim0.Increment)
                    {
                        nudChanCurLim0.Value -= nudChanCurLim0.Increment;
                    }
                }
                else if (e.Delta > 0)
                {
                    if (nudChanCurLim0.Value <= nudChanCurLim0.Maximum - nudChanCurLim0.Increment)
                    {
                        nudChanCurLim0.Value += nudChanCurLim0.Increment;
                    }
                }
                ((HandledMouseEventArgs)e).Handled = true;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Same wheel handling for the channel index 1 current limit.
        /// </summary>
        private void nudChanCurLim1_MouseWheel(object sender, MouseEventArgs e)
        {
            try
            {
                if (uUtility.IsInstrumentInUse(true, "This setting cannnot be changed", "Channel 2 Current Limit"))
                {
                    InudChanCurLim1_Value = (decimal)pInstChannels.g_ChanCurLim_mA[1];
                    return;
                }
                if (e.Delta < 0)
                {
                    if (nudChanCurLim1.Value >= nudChanCurLim1.Minimum + nudChanCurLim1.Increment)
                    {
                        nudChanCurLim1.Value -= nudChanCurLim1.Increment;
                    }
                }
                else if (e.Delta > 0)
                {
                    if (nudChanCurLim1.Value <= nudChanCurLim1.Maximum - nudChanCurLim1.Increment)
                    {
                        nudChanCurLim1.Value += nudChanCurLim1.Increment;
                    }
                }
                ((HandledMouseEventArgs)e).Handled = true;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Same wheel handling for the channel index 2 current limit.
        /// </summary>
        private void nudChanCurLim2_MouseWheel(object sender, MouseEventArgs e)
        {
            try
            {
                if (uUtility.IsInstrumentInUse(true, "This setting cannnot be changed", "Channel 3 Current Limit"))
                {
                    InudChanCurLim2_Value = (decimal)pInstChannels.g_ChanCurLim_mA[2];
                    return;
                }
                if (e.Delta < 0)
                {
                    if (nudChanCurLim2.Value >= nudChanCurLim2.Minimum + nudChanCurLim2.Increment)
                    {
                        nudChanCurLim2.Value -= nudChanCurLim2.Increment;
                    }
                }
                else if (e.Delta > 0)
                {
                    if (nudChanCurLim2.Value <= nudChanCurLim2.Maximum - nudChanCurLim2.Increment)
                    {
                        nudChanCurLim2.Value += nudChanCurLim2.Increment;
                    }
                }
                ((HandledMouseEventArgs)e).Handled = true;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Only a ps_2230 instrument is set up from here, and only while the pInstUi form is
        /// loaded; a ps_2230 without that form loaded gets neither action nor message.
        /// </summary>
        private void btnSetup_Click(object sender, EventArgs e)
        {
            if (pInstUi.g_Series == pInstUi.E_Series.ps_2230)
            {
                if (pInstUi.g_FLoaded)
                {
                    pInstUi.g_Form.SetupInstrument();
                    return;
                }
            }
            else
            {
                // Any other series is directed to the Instrument Control window instead.
                uUtility.ShowInfoMessage("Please use the Setup Instrument button in the Instrument Control window.", "Setup Instrument");
            }
        }

        /// <summary>
        /// Unlike the channel values, the lock-in start delay is saved without an instrument-in-use
        /// check; only changes made through the I-prefixed setters are skipped.
        /// </summary>
        private void nudLockinTestStartBiasDelay_ValueChanged(object sender, EventArgs e)
        {
            if (p_nudValueChangedByCode) return;
            pInstChannels.SetIni_LockinTestStartBiasDelay((double)nudLockinTestStartBiasDelay.Value);
        }

        /// <summary>
        /// Inverts the stored flag rather than reading the box, which has AutoCheck off; there is
        /// no instrument-in-use check here.
        /// </summary>
        private void chkLockinTestEndBiasOff_Click(object sender, EventArgs e)
        {
            pInstChannels.SetIni_LockinTestEndBiasOff(!pInstChannels.g_LockinTestEndBiasOff);
        }

        /// <summary>
        /// Each Send Values button passes its channel index, which sendValues uses to pick entries
        /// from the shared text arrays.
        /// </summary>
        private void btnSendValues0_Click(object sender, EventArgs e)
        {
            sendValues(0);
        }

        private void btnSendValues1_Click(object sender, EventArgs e)
        {
            sendValues(1);
        }

        private void btnSendValues2_Click(object sender, EventArgs e)
        {
            sendValues(2);
        }

        /// <summary>
        /// Copies one channel's current, voltage, power and resistance texts to the lock-in window
        /// with unit suffixes and to the advanced save/export window without them.
        /// </summary>
        private void sendValues(int chan_)
        {
            try
            {
                // The prompt appears only when all four texts equal the empty string; a null text
                // does not compare equal to "", so it does not count as empty here.
                if (pInstChannels.g_CurrentText[chan_] == "" && pInstChannels.g_VoltageText[chan_] == "" && pInstChannels.g_PowerText[chan_] == "" && pInstChannels.g_ResistanceText[chan_] == "")
                {
                    // The dialog defaults to its second button, and answering no abandons the send
                    // before either window is written.
                    if (pMsgBox.ShowformInvoke("No current, voltage, power, or resistance values exist.\r\n\nAre you sure you want to send empty values to the Lock-in Thermography and Advanced Save and Export windows?", "Send Values", pMsgBox.E_Buttons.yesNo, pMsgBox.E_AlertType.question, pMsgBox.E_Default.button2, false, pMsgBox.E_DoNoShowType.deleteAllReg) == pMsgBox.E_Return.no) return;
                }
                // Each text is passed through RemoveAllExceptLetNumUnderDashSpacePeriod first, and
                // the appended units (mA, V, uW, Ohm) are the same as those beside the reading
                // labels.
                pLitUi.Set_Current(uUtility.RemoveAllExceptLetNumUnderDashSpacePeriod(pInstChannels.g_CurrentText[chan_]) + " mA");
                pLitUi.Set_Voltage(uUtility.RemoveAllExceptLetNumUnderDashSpacePeriod(pInstChannels.g_VoltageText[chan_]) + " V");
                pLitUi.Set_Power(uUtility.RemoveAllExceptLetNumUnderDashSpacePeriod(pInstChannels.g_PowerText[chan_]) + " uW");
                pLitUi.Set_Resistance(uUtility.RemoveAllExceptLetNumUnderDashSpacePeriod(pInstChannels.g_ResistanceText[chan_]) + " Ohm");
                // The save/export window receives the same filtered texts with no unit suffix.
                pLitAdvSaveExp.Set_CurrentText(uUtility.RemoveAllExceptLetNumUnderDashSpacePeriod(pInstChannels.g_CurrentText[chan_]));
                pLitAdvSaveExp.Set_VoltageText(uUtility.RemoveAllExceptLetNumUnderDashSpacePeriod(pInstChannels.g_VoltageText[chan_]));
                pLitAdvSaveExp.Set_PowerText(uUtility.RemoveAllExceptLetNumUnderDashSpacePeriod(pInstChannels.g_PowerText[chan_]));
                pLitAdvSaveExp.Set_ResistanceText(uUtility.RemoveAllExceptLetNumUnderDashSpacePeriod(pInstChannels.g_ResistanceText[chan_]));
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// A user click always requests messages; other callers of the public OutputTestClicked can
        /// pass false to run the same checks silently.
        /// </summary>
        private void chkChanOutput0_Click(object sender, EventArgs e)
        {
            OutputTestClicked(true, pInstChannels.E_Channels.ch0);
        }

        private void chkChanOutput1_Click(object sender, EventArgs e)
        {
            OutputTestClicked(true, pInstChannels.E_Channels.ch1);
        }

        private void chkChanOutput2_Click(object sender, EventArgs e)
        {
            OutputTestClicked(true, pInstChannels.E_Channels.ch2);
        }

        /// <summary>
        /// Runs a fixed series of checks, each of which returns early, and toggles the channel's
        /// output test only after all of them pass.
        /// </summary>
        public void OutputTestClicked(bool dispMsg_, pInstChannels.E_Channels chan_)
        {
            try
            {
                // The extra arguments go unchanged to IsInstrumentInUse; with dispMsg_ false,
                // every check below returns without showing anything.
                if (uUtility.IsInstrumentInUse(dispMsg_, "The output cannot be activated", "Output Test", false, true, true, true, true)) return;
                if (!pInstUi.g_EnableInst)
                {
                    if (dispMsg_)
                    {
                        uUtility.ShowInfoMessage("The instrument must be enabled in order to activate the instrument output.", "Output Test");
                    }
                    return;
                }
                // If there is no session while this channel's test is marked in progress, the
                // channel is reset to off and the boxes are refreshed, so the display stops
                // showing a running test; this reset happens only when the two earlier checks
                // passed.
                if (!pInstUi.g_SessionOpen)
                {
                    if (pInstChannels.g_OutputTestInProgress[(int)chan_])
                    {
                        pInstChannels.g_OutputState[(int)chan_] = pInstUi.E_OutputState.stateOff;
                        pInstChannels.g_OutputTestInProgress[(int)chan_] = false;
                        DisplayOutputTestStatus();
                    }
                    if (dispMsg_)
                    {
                        uUtility.ShowInfoMessage("A connection to the instrument has not been opened.", "Output Test");
                    }
                    return;
                }
                if (pInstUi.g_OpenRequired)
                {
                    if (dispMsg_)
                    {
                        uUtility.ShowInfoMessage("The instrument has changed and a connection to the instrument must be opened.", "Output Test");
                    }
                    return;
                }
                // This is pInstChannels.g_SetupRequired, a different flag from the
                // pInstUi.g_SetupRequired that initControls shows.
                if (pInstChannels.g_SetupRequired)
                {
                    if (dispMsg_)
                    {
                        uUtility.ShowInfoMessage("Instrument settings have changed and the Setup Instrument button must first be clicked.", "Output Test");
                    }
                    return;
                }
                if (!pInstChannels.g_ChanEnable[(int)chan_])
                {
                    if (dispMsg_)
                    {
                        uUtility.ShowInfoMessage("The channel must be enabled to activate its output.", "Output Test");
                    }
                    return;
                }
                // The current state picks the action: off turns the output on at the set voltage
                // level, and on drops it to zero volts and turns it off; any other state does
                // nothing.
                switch (pInstChannels.g_OutputState[(int)chan_])
                {
                    case pInstUi.E_OutputState.stateOff:
                        setOutputTestState(chan_, pInstChannels.E_ChanOutputLevel.voltageLevel, pInstUi.E_OutputState.stateOn);
                        break;
                    case pInstUi.E_OutputState.stateOn:
                        setOutputTestState(chan_, pInstChannels.E_ChanOutputLevel.voltage0, pInstUi.E_OutputState.stateOff);
                        break;
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Sends one channel's commands, keeps g_OutputTestInProgress in step with the outcome, and
        /// then starts or stops the timed-readings timer.
        /// </summary>
        private void setOutputTestState(pInstChannels.E_Channels chan_, pInstChannels.E_ChanOutputLevel chanLevel_, pInstUi.E_OutputState outputState_)
        {
            // Starts as success, so if chanLevel_ matches neither case below, no level command is
            // sent and the output-on command still goes out.
            pInstUi.E_CmdReturn result = pInstUi.E_CmdReturn.success;
            bool oneChanEnabled = false;
            try
            {
                switch (outputState_)
                {
                    case pInstUi.E_OutputState.stateOff:
                        // The output is taken to zero volts before output off; this result is
                        // overwritten, so only the outputOff result decides whether the
                        // in-progress flag is cleared.
                        result = pInstUi.SendInstCommand_2230(pInstChannels.E_ChanCommand.voltage0, chan_);
                        result = pInstUi.SendInstCommand_2230(pInstChannels.E_ChanCommand.outputOff, chan_);
                        // On failure the method returns before the timer logic, leaving the
                        // in-progress flag and the timer as they were.
                        if (result != pInstUi.E_CmdReturn.success) return;
                        pInstChannels.g_OutputTestInProgress[(int)chan_] = false;
                        break;
                    case pInstUi.E_OutputState.stateOn:
                        // Marked in progress before any command is sent, and cleared again if
                        // either the level command or the output-on command fails.
                        pInstChannels.g_OutputTestInProgress[(int)chan_] = true;
                        switch (chanLevel_)
                        {
                            case pInstChannels.E_ChanOutputLevel.voltage0:
                                result = pInstUi.SendInstCommand_2230(pInstChannels.E_ChanCommand.voltage0, chan_);
                                break;
                            case pInstChannels.E_ChanOutputLevel.voltageLevel:
                                result = pInstUi.SendInstCommand_2230(pInstChannels.E_ChanCommand.voltageLevel, chan_);
                                break;
                        }
                        if (result != pInstUi.E_CmdReturn.success)
                        {
                            pInstChannels.g_OutputTestInProgress[(int)chan_] = false;
                            return;
                        }
                        result = pInstUi.SendInstCommand_2230(pInstChannels.E_ChanCommand.outputOn, chan_);
                        if (result != pInstUi.E_CmdReturn.success)
                        {
                            pInstChannels.g_OutputTestInProgress[(int)chan_] = false;
                            return;
                        }
                        break;
                }
                // Read after the commands from the shared g_OutputState array, which this method
                // does not write; it is true when any of the three outputs reads as on.
                oneChanEnabled = pInstChannels.g_OutputState[0] == pInstUi.E_OutputState.stateOn || pInstChannels.g_OutputState[1] == pInstUi.E_OutputState.stateOn || pInstChannels.g_OutputState[2] == pInstUi.E_OutputState.stateOn;
                switch (outputState_)
                {
                    // Turning one channel off stops the timer only when no channel is still on;
                    // switching off channel index 0 while index 2 is on keeps readings running.
                    case pInstUi.E_OutputState.stateOff:
                        if (!oneChanEnabled)
                        {
                            pInstUi.g_tmrTimedReadings.Enabled = false;
                        }
                        break;
                    case pInstUi.E_OutputState.stateOn:
                        // Turning a channel on starts the timer only if timed reads are enabled
                        // and at least one output reads as on.
                        if (pInstUi.g_TimedReadEnable)
                        {
                            if (oneChanEnabled)
                            {
                                pInstUi.g_tmrTimedReadings.Enabled = true;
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
        /// Write-only; setting Checked does not raise Click, the only event wired on this box, so
        /// this does not feed back into SetIni_ChanEnable and needs no flag.
        /// </summary>
        public bool IchkChanEnable0_Checked
        {
            set { chkChanEnable0.Checked = value; }
        }

        public bool IchkChanEnable1_Checked
        {
            set { chkChanEnable1.Checked = value; }
        }

        public bool IchkChanEnable2_Checked
        {
            set { chkChanEnable2.Checked = value; }
        }

        /// <summary>
        /// The cycle boxes work the same way: only Click is wired, so setting Checked here triggers
        /// no handler.
        /// </summary>
        public bool IchkChanCycle0_Checked
        {
            set { chkChanCycle0.Checked = value; }
        }

        public bool IchkChanCycle1_Checked
        {
            set { chkChanCycle1.Checked = value; }
        }

        public bool IchkChanCycle2_Checked
        {
            set { chkChanCycle2.Checked = value; }
        }

        /// <summary>
        /// A lower Maximum can pull Value down and raise ValueChanged, so the flag is held during
        /// the assignment; on an exception the flag is cleared and the error is dropped.
        /// </summary>
        public decimal InudChanVolt0_Maximum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudChanVolt0.Maximum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        /// <summary>
        /// Same flag-guarded Maximum update for channel index 1.
        /// </summary>
        public decimal InudChanVolt1_Maximum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudChanVolt1.Maximum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        /// <summary>
        /// Same flag-guarded Maximum update for channel index 2.
        /// </summary>
        public decimal InudChanVolt2_Maximum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudChanVolt2.Maximum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        /// <summary>
        /// A higher Minimum can push Value up and raise ValueChanged, so the same flag guard
        /// applies.
        /// </summary>
        public decimal InudChanVolt0_Minimum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudChanVolt0.Minimum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        /// <summary>
        /// Same flag-guarded Minimum update for channel index 1.
        /// </summary>
        public decimal InudChanVolt1_Minimum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudChanVolt1.Minimum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        /// <summary>
        /// Same flag-guarded Minimum update for channel index 2.
        /// </summary>
        public decimal InudChanVolt2_Minimum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudChanVolt2.Minimum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        /// <summary>
        /// Shows a voltage without saving it back; a value outside Minimum to Maximum makes
        /// NumericUpDown throw, the catch drops the error, and the old value stays shown.
        /// </summary>
        public decimal InudChanVolt0_Value
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudChanVolt0.Value = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        /// <summary>
        /// Same unsaved value push for channel index 1.
        /// </summary>
        public decimal InudChanVolt1_Value
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudChanVolt1.Value = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        /// <summary>
        /// Same unsaved value push for channel index 2.
        /// </summary>
        public decimal InudChanVolt2_Value
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudChanVolt2.Value = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        /// <summary>
        /// DecimalPlaces and Increment do not change Value, so these setters do without the flag.
        /// </summary>
        public int InudChanVolt0_DecimalPlaces
        {
            set { nudChanVolt0.DecimalPlaces = value; }
        }

        public int InudChanVolt1_DecimalPlaces
        {
            set { nudChanVolt1.DecimalPlaces = value; }
        }

        public int InudChanVolt2_DecimalPlaces
        {
            set { nudChanVolt2.DecimalPlaces = value; }
        }

        /// <summary>
        /// Increment is also the step the wheel handlers use, so changing it changes the per-notch
        /// wheel step.
        /// </summary>
        public decimal InudChanVolt0_Increment
        {
            set { nudChanVolt0.Increment = value; }
        }

        public decimal InudChanVolt1_Increment
        {
            set { nudChanVolt1.Increment = value; }
        }

        public decimal InudChanVolt2_Increment
        {
            set { nudChanVolt2.Increment = value; }
        }

        /// <summary>
        /// The current-limit range setters use the same flag pattern as the voltage ones.
        /// </summary>
        public decimal InudChanCurLim0_Maximum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudChanCurLim0.Maximum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public decimal InudChanCurLim1_Maximum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudChanCurLim1.Maximum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public decimal InudChanCurLim2_Maximum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudChanCurLim2.Maximum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        /// <summary>
        /// A higher Minimum can move the current limit's Value up, so the flag is held here too.
        /// </summary>
        public decimal InudChanCurLim0_Minimum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudChanCurLim0.Minimum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public decimal InudChanCurLim1_Minimum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudChanCurLim1.Minimum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public decimal InudChanCurLim2_Minimum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudChanCurLim2.Minimum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        /// <summary>
        /// Pushes a current limit in mA without saving it; out-of-range values are dropped by the
        /// catch.
        /// </summary>
        public decimal InudChanCurLim0_Value
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudChanCurLim0.Value = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public decimal InudChanCurLim1_Value
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudChanCurLim1.Value = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public decimal InudChanCurLim2_Value
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudChanCurLim2.Value = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        /// <summary>
        /// No flag needed, as with the voltage decimal places.
        /// </summary>
        public int InudChanCurLim0_DecimalPlaces
        {
            set { nudChanCurLim0.DecimalPlaces = value; }
        }

        public int InudChanCurLim1_DecimalPlaces
        {
            set { nudChanCurLim1.DecimalPlaces = value; }
        }

        public int InudChanCurLim2_DecimalPlaces
        {
            set { nudChanCurLim2.DecimalPlaces = value; }
        }

        public decimal InudChanCurLim0_Increment
        {
            set { nudChanCurLim0.Increment = value; }
        }

        public decimal InudChanCurLim1_Increment
        {
            set { nudChanCurLim1.Increment = value; }
        }

        public decimal InudChanCurLim2_Increment
        {
            set { nudChanCurLim2.Increment = value; }
        }

        /// <summary>
        /// Lets other code update the setup-required marker after the form has loaded.
        /// </summary>
        public bool IlblSetupRequired_Visible
        {
            set { lblSetupRequired.Visible = value; }
        }

        /// <summary>
        /// The delay control uses the same flag, so range and value pushes do not reach
        /// SetIni_LockinTestStartBiasDelay.
        /// </summary>
        public decimal InudLockinTestStartBiasDelay_Maximum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudLockinTestStartBiasDelay.Maximum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public decimal InudLockinTestStartBiasDelay_Minimum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudLockinTestStartBiasDelay.Minimum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public decimal InudLockinTestStartBiasDelay_Value
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudLockinTestStartBiasDelay.Value = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public int InudLockinTestStartBiasDelay_DecimalPlaces
        {
            set { nudLockinTestStartBiasDelay.DecimalPlaces = value; }
        }

        public decimal InudLockinTestStartBiasDelay_Increment
        {
            set { nudLockinTestStartBiasDelay.Increment = value; }
        }

        /// <summary>
        /// No flag needed, because only Click is wired for this box.
        /// </summary>
        public bool IchkLockinTestEndBiasOff_Checked
        {
            set { chkLockinTestEndBiasOff.Checked = value; }
        }

        /// <summary>
        /// The reading labels are plain text outputs; the sample numbers set in InitializeComponent
        /// stay visible until these setters are called.
        /// </summary>
        public string IlblReadCurrent0_Text
        {
            set { lblReadCurrent0.Text = value; }
        }

        public string IlblReadCurrent1_Text
        {
            set { lblReadCurrent1.Text = value; }
        }

        public string IlblReadCurrent2_Text
        {
            set { lblReadCurrent2.Text = value; }
        }

        /// <summary>
        /// Voltage readings are shown next to a V label.
        /// </summary>
        public string IlblReadVoltage0_Text
        {
            set { lblReadVoltage0.Text = value; }
        }

        public string IlblReadVoltage1_Text
        {
            set { lblReadVoltage1.Text = value; }
        }

        public string IlblReadVoltage2_Text
        {
            set { lblReadVoltage2.Text = value; }
        }

        /// <summary>
        /// Resistance values are shown next to an Ohm label.
        /// </summary>
        public string IlblCalcResistance0_Text
        {
            set { lblCalcResistance0.Text = value; }
        }

        public string IlblCalcResistance1_Text
        {
            set { lblCalcResistance1.Text = value; }
        }

        public string IlblCalcResistance2_Text
        {
            set { lblCalcResistance2.Text = value; }
        }

        /// <summary>
        /// Power values are shown next to a uW label.
        /// </summary>
        public string IlblCalcPower0_Text
        {
            set { lblCalcPower0.Text = value; }
        }

        public string IlblCalcPower1_Text
        {
            set { lblCalcPower1.Text = value; }
        }

        public string IlblCalcPower2_Text
        {
            set { lblCalcPower2.Text = value; }
        }

        /// <summary>
        /// Close goes through FormClosing, so the window stays open if StopTestsAndCloseWindow
        /// declines.
        /// </summary>
        private void mnuExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Opens the inst_channels.html topic of the shared help file, with this form as the parent
        /// of the help window.
        /// </summary>
        private void mnuHelp_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, uUtility.g_HelpFile, HelpNavigator.Topic, "inst_channels.html");
        }
    }
}
