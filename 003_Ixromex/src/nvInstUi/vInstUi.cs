/*
 * Runs the instrument control window. The user picks a detected resource, model, command protocol,
 * sourcing mode, channel and source levels, and each edit goes to a SetIni_ method on pInstUi,
 * whose static g_ fields hold the state. pInstUi writes values back through the I-prefixed setter
 * properties. The shared flag p_nudValueChangedByCode mutes the numeric-box handlers during those
 * writes, so program updates are not stored again as user edits. SetupInstrument checks the
 * selected series against every setting before sending setup commands, and OutputTestClicked with
 * setOutputTestState turns test output levels on and off. Load and close keep pInstUi.g_FLoaded
 * and the instrument buttons of other windows in step.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Ixromex.npException;
using Ixromex.npInstChannels;
using Ixromex.npInstIv;
using Ixromex.npInstOhmsLaw;
using Ixromex.npInstSafety;
using Ixromex.npInstSettings;
using Ixromex.npInstStartup;
using Ixromex.npInstUi;
using Ixromex.npLitAdvSaveExp;
using Ixromex.npLitUi;
using Ixromex.npMsgBox;
using Ixromex.npRelay;
using Ixromex.npTmcUi;
using Ixromex.npUserPref;
using Ixromex.nuINI;
using Ixromex.nuUtility;

namespace Ixromex.nvInstUi
{
    /// <summary>
    /// A tool window with no taskbar entry. It reads its state from static members of pInstUi,
    /// pInstSettings and pInstSafety rather than keeping it, so most handlers are thin guards
    /// around a pInstUi call.
    /// </summary>
    internal class vInstUi : Form
    {
        /// <summary>
        /// True only while a setter property below assigns Value, Minimum or Maximum of a numeric
        /// box. Every ValueChanged handler returns at once while it is set. Each setter clears it
        /// again in its catch block as well, so a throwing assignment cannot leave every numeric
        /// handler muted.
        /// </summary>
        private bool p_nudValueChangedByCode;

        /// <summary>
        /// InitializeComponent must run first, because the MouseWheel subscriptions below need the
        /// designer-created controls.
        /// </summary>
        public vInstUi()
        {
            InitializeComponent();

            Text = "Instrument Control";
            ShowInTaskbar = false;

            // Wheel handling is replaced on the seven source-level boxes so a wheel notch passes
            // the same instrument-in-use guard as a typed edit. The timed-read rate and lock-in
            // delay boxes get no handler and keep the default wheel behaviour.
            nudVoltageHigh.MouseWheel += nudVoltageHigh_MouseWheel;
            nudVoltageLow.MouseWheel += nudVoltageLow_MouseWheel;
            nudCurrentLimit.MouseWheel += nudCurrentLimit_MouseWheel;

            nudCurrentRange.MouseWheel += nudCurrentRange_MouseWheel;
            nudCurrent.MouseWheel += nudCurrent_MouseWheel;
            nudVoltageLimit.MouseWheel += nudVoltageLimit_MouseWheel;
            nudVoltageRange.MouseWheel += nudVoltageRange_MouseWheel;
        }

        //Events

        private void vInstUi_Load(object sender, EventArgs e)
        {
            try
            {
                // Routes keys typed in any child control to vInstUi_KeyDown and vInstUi_KeyPress
                // first. The designer sets the same value.
                KeyPreview = true;

                setFormSizeAndLocation();

                // Detection comes before populateControls, which copies pInstUi.g_ResList into the
                // resource combo.
                pInstUi.DetectInstruments();

                // populateControls fills the model and protocol combos before the SetIni_ and Set_
                // calls at the end push selected indexes into them. Setting SelectedIndex on an
                // empty combo would throw.
                populateControls();
                initControls();
                // Brings the output-test checkboxes in line with any output test state that was in
                // effect before this window opened.
                DisplayOutputTestStatus();

                // From this point other code may treat pInstUi.g_Form-style references to this
                // window as live. The instrument button of the main window is shown pressed.
                pInstUi.g_FLoaded = true;
                uMain.VUi.IbtnInst_Checked = true;

                // The lock-in and thermal model comparison windows are updated only when their own
                // loaded flags are set, because their g_Form is dereferenced.
                if (pLitUi.g_FLoaded)
                    pLitUi.g_Form.IbtnInst_Checked = true;

                if (pTmcUi.g_FLoaded)
                    pTmcUi.g_Form.IbtnInst_Checked = true;

                // Runs last so the stored settings overwrite the designer defaults in controls
                // that now have their items.
                pInstUi.SetIni_vInstUi();
                pInstUi.Set_vInstUi();
            }
            catch (Exception ex)
            {
                // Any failure is passed to the shared exception handler and not rethrown, so the
                // window still opens, possibly only partly initialised.
                pException.ProcessException(ex);
            }
        }

        /// <summary>
        /// Uses the saved position only when window memory is on and the saved top-left keeps this
        /// form inside the size of the main window. With a 1000x800 main window and a 400x760 form,
        /// left must be 0..600 and top 0..40. In every other case the form is docked to the right
        /// edge of the slider panel of the main window. The designer sets StartPosition to Manual,
        /// so these assignments are honoured.
        /// </summary>
        private void setFormSizeAndLocation()
        {
            try
            {
                int left = pInstUi.g_WindowLeft;
                int top = pInstUi.g_WindowTop;

                // The bounds come from the width and height of the main window, not from the
                // screen, and top is tested through g_WindowTop, which holds the same value as
                // top.
                if (pUserPref.g_RemWindowLocAndSize && pInstUi.g_WindowTop >= 0 && left >= 0 && pInstUi.g_WindowTop <= uMain.VUi.Height - this.Height && left <= uMain.VUi.Width - this.Width)
                {
                    this.Top = top;
                    this.Left = left;
                }
                else
                {
                    // The point lies at the right edge and top of the slider panel, in client
                    // coordinates of the main window. PointToScreen converts it to the screen
                    // coordinates that Location expects.
                    Point p = new Point(uMain.VUi.IpanSlider_Left + uMain.VUi.IpanSlider_Width, uMain.VUi.IpanSlider_Top);
                    Point p2 = uMain.VUi.PointToScreen(p);

                    this.Location = p2;
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex);
            }
        }

        /// <summary>
        /// Closing goes ahead only when running tests can be stopped. After that, every instrument
        /// child window that is open is closed, and the position is saved for
        /// setFormSizeAndLocation.
        /// </summary>
        private void vInstUi_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // A false result means the tests were not stopped, so the close is cancelled and
                // nothing below runs. Child windows stay open and the position is not saved.
                if (uUtility.StopTestsAndCloseWindow(false, true, false) == false)
                {
                    e.Cancel = true;
                    return;
                }

                // Each child is closed only when its loaded flag is set, since its g_Form is used
                // only while that flag is true.
                if (pInstChannels.g_FLoaded)
                    pInstChannels.g_Form.Close();

                if (pInstIv.g_FLoaded)
                    pInstIv.g_Form.Close();

                if (pInstOhmsLaw.g_FLoaded)
                    pInstOhmsLaw.g_Form.Close();

                if (pInstSafety.g_FLoaded)
                    pInstSafety.g_Form.Close();

                if (pInstSettings.g_FLoaded)
                    pInstSettings.g_Form.Close();

                if (pInstStartup.g_FLoaded)
                    pInstStartup.g_Form.Close();

                // The position is captured here, not in FormClosed, so it is recorded only when
                // the close has not been cancelled.
                pInstUi.g_WindowTop = Top;
                pInstUi.g_WindowLeft = Left;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex);
            }
        }

        /// <summary>
        /// Reverses the flags set in vInstUi_Load. The other windows are updated only when loaded,
        /// for the same reason as at load.
        /// </summary>
        private void vInstUi_FormClosed(object sender, FormClosedEventArgs e)
        {
            pInstUi.g_FLoaded = false;
            uMain.VUi.IbtnInst_Checked = false;

            if (pLitUi.g_FLoaded)
                pLitUi.g_Form.IbtnInst_Checked = false;

            if (pTmcUi.g_FLoaded)
                pTmcUi.g_Form.IbtnInst_Checked = false;
        }

        /// <summary>
        /// With KeyPreview on, this handler and vInstUi_KeyPress receive keys from every focused
        /// child. They pass them to the shared uUtility handlers so keys behave the same in every
        /// window.
        /// </summary>
        private void vInstUi_KeyDown(object sender, KeyEventArgs e)
        {
            uUtility.KeyIsDown(e);
        }

        private void vInstUi_KeyPress(object sender, KeyPressEventArgs e)
        {
            uUtility.KeyIsPress(e);
        }

        //Control Methods

        private void populateControls()
        {
            try
            {
                int i = 0;
                int n = 0;
                string s = "";
                string s2 = "";

                // Resource items come from the detected list. Model and protocol items are static
                // for the life of the form.
                PopulateInstruments();

                cboModel.Items.Clear();
                // Each E_Model name becomes one combo item in declaration order. The combo index
                // is cast straight back to E_Model at the model combo handler, and
                // IcboModel_SelectedIndex is set from (int)g_Model, so the mapping holds only
                // while the enum values run from zero without gaps.
                string[] sa = Enum.GetNames(typeof(pInstUi.E_Model));

                n = sa.Length;
                for (i = 0; i <= n - 1; i++)
                {
                    s = sa[i];
                    // Drops the first character of each enum name, so a member named _2470 is
                    // shown as 2470.
                    s2 = s.Substring(1, s.Length - 1);
                    cboModel.Items.Add(s2);
                }

                // The item order must match E_Protocol, because
                // cboProtocol_SelectionChangeCommitted casts SelectedIndex to E_Protocol and the
                // revert path casts the other way.
                cboProtocol.Items.Clear();
                cboProtocol.Items.Add("SCPI");
                cboProtocol.Items.Add("TSP");
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex);
            }
        }

        /// <summary>
        /// Public so detection started elsewhere can refresh the combo. Each combo index equals the
        /// index in pInstUi.g_ResList, which is the number passed to SetIni_Resource.
        /// </summary>
        public void PopulateInstruments()
        {
            try
            {
                // Cleared first so repeated detection does not append duplicates.
                cboResource.Items.Clear();

                // With no list the combo stays empty rather than throwing.
                if (pInstUi.g_ResList == null)
                    return;

                // Items are added in list order to keep combo index and list index equal.
                for (int i = 0; i < pInstUi.g_ResList.Count; i++)
                    cboResource.Items.Add(pInstUi.g_ResList[i]);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex);
            }
        }

        /// <summary>
        /// Shows the setup-required marker when stored settings have not yet been sent to the
        /// instrument.
        /// </summary>
        private void initControls()
        {
            lblSetupRequired.Visible = pInstUi.g_SetupRequired;
        }

        /// <summary>
        /// Maps pInstUi.g_OutputState and g_OutputLevel onto the three output-test checkboxes.
        /// Those boxes have AutoCheck off in the designer, so this method decides what they show,
        /// not the click.
        /// </summary>
        public void DisplayOutputTestStatus()
        {
            switch (pInstUi.g_OutputState)
            {
                // When output is off, only the boxes of the current sourcing mode are cleared. The
                // other group keeps whatever it showed.
                case pInstUi.E_OutputState.stateOff:
                    switch (pInstUi.g_Sourcing)
                    {
                        case pInstUi.E_Sourcing.voltage:
                            chkVoltOutputTestHigh.Checked = false;
                            chkVoltOutputTestLow.Checked = false;
                            break;

                        case pInstUi.E_Sourcing.current:
                            chkCurrOutputTest.Checked = false;
                            break;
                    }

                    break;

                case pInstUi.E_OutputState.stateOn:
                    // When output is on, the level picks the box. The two voltage boxes are
                    // exclusive, so High on means Low off. voltage0 and current0 show as unchecked
                    // even though the state is on.
                    switch (pInstUi.g_OutputLevel)
                    {
                        case pInstUi.E_OutputLevel.voltageHi:
                            chkVoltOutputTestHigh.Checked = true;
                            chkVoltOutputTestLow.Checked = false;
                            break;

                        case pInstUi.E_OutputLevel.voltageLow:
                            chkVoltOutputTestHigh.Checked = false;
                            chkVoltOutputTestLow.Checked = true;
                            break;

                        case pInstUi.E_OutputLevel.voltage0:
                            chkVoltOutputTestHigh.Checked = false;
                            chkVoltOutputTestLow.Checked = false;
                            break;

                        case pInstUi.E_OutputLevel.current:
                            chkCurrOutputTest.Checked = true;
                            break;

                        case pInstUi.E_OutputLevel.current0:
                            chkCurrOutputTest.Checked = false;
                            break;

                        // During an IV measurement the checkboxes are left as they are.
                        case pInstUi.E_OutputLevel.ivVoltage:
                            break;
                    }

                    break;
            }
        }

        //Instrument

        private void btnDetectInst_Click(object sender, EventArgs e)
        {
            // Detection runs again and the combo is rebuilt. The stored resource index is then
            // passed back through SetIni_Resource so it is applied against the refreshed list.
            pInstUi.DetectInstruments();
            PopulateInstruments();
            // The index is kept from before detection. If the list order changed, it may now point
            // at a different entry.
            pInstUi.SetIni_Resource(pInstUi.g_Resource);
        }

        /// <summary>
        /// SelectionChangeCommitted fires only for user choices, not when code sets SelectedIndex,
        /// so this handler needs no code-change flag.
        /// </summary>
        private void cboResource_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // While the instrument is busy the combo reverts to the stored index and the choice is
            // discarded.
            if (uUtility.IsInstrumentInUse(true, "The instrument cannot be changed", "Select Instrument"))
            {
                cboResource.SelectedIndex = pInstUi.g_Resource;
                return;
            }

            pInstUi.SetIni_Resource(cboResource.SelectedIndex);
        }

        private void btnOpenConnection_Click(object sender, EventArgs e)
        {
            // Timed readings stop before the in-use check, so they stay stopped even when opening
            // is refused.
            pInstUi.g_tmrTimedReadings.Enabled = false;

            if (uUtility.IsInstrumentInUse(true, "A connection to the instrument cannot be opened", "Open Instrument Connection"))
                return;

            pInstUi.OpenSessionWithInst();
        }

        /// <summary>
        /// The checkbox has AutoCheck off, so a click does not change it. The handler flips the
        /// stored flag, and the checkbox is updated through IchkEnableInst_Checked.
        /// </summary>
        private void chkEnableInst_Click(object sender, EventArgs e)
        {
            // The relay notice appears only when the instrument is being turned on. It does not
            // block enabling.
            if (pInstUi.g_EnableInst == false)
            {
                if (pRelay.g_EnableAllRelays_Seq || pRelay.g_EnableAllRelays_Tmc || pRelay.g_EnableAllRelays_Lit)
                    uUtility.ShowInfoMessage("Relays are currently enabled for sequence, thermal model comparison, or lock-in thermography tests.\r\n\nThe instrument will be used in place of relays for these tests, even if the relays are enabled.", "Enable Instrument");
            }

            // Toggles the stored flag whatever the message outcome. The instrument is enabled or
            // disabled even while it is in use.
            pInstUi.SetIni_EnableInst(!pInstUi.g_EnableInst);
        }

        /// <summary>
        /// Timed readings stop first, as for opening a connection, because a model change affects
        /// how readings are taken.
        /// </summary>
        private void cboModel_SelectionChangeCommitted(object sender, EventArgs e)
        {
            pInstUi.g_tmrTimedReadings.Enabled = false;

            // Reverts through the property, which sets SelectedIndex. That does not raise
            // SelectionChangeCommitted, so there is no re-entry.
            if (uUtility.IsInstrumentInUse(true, "This setting cannnot be changed", "Instrument Model"))
            {
                IcboModel_SelectedIndex = (int)pInstUi.g_Model;
                return;
            }

            // Relies on combo order matching E_Model, as built in populateControls.
            pInstUi.SetIni_Model((pInstUi.E_Model)cboModel.SelectedIndex);
        }

        private void cboProtocol_SelectionChangeCommitted(object sender, EventArgs e)
        {
            pInstUi.g_tmrTimedReadings.Enabled = false;

            if (uUtility.IsInstrumentInUse(true, "This setting cannnot be changed", "Instrument Protocol"))
            {
                // Reverts through (int)g_Protocol, which depends on the SCPI then TSP item order
                // added in populateControls.
                cboProtocol.SelectedIndex = (int)pInstUi.g_Protocol;
                return;
            }

            pInstUi.SetIni_Protocol((pInstUi.E_Protocol)cboProtocol.SelectedIndex);
        }

        /// <summary>
        /// The radio buttons have AutoCheck off, so a refused click changes nothing on screen and
        /// needs no revert, unlike the combos and numeric boxes.
        /// </summary>
        private void radSourceVoltage_Click(object sender, EventArgs e)
        {
            if (uUtility.IsInstrumentInUse(true, "This setting cannnot be changed", "Sourcing"))
                return;

            pInstUi.SetIni_Sourcing(pInstUi.E_Sourcing.voltage);
        }

        private void radSourceCurrent_Click(object sender, EventArgs e)
        {
            if (uUtility.IsInstrumentInUse(true, "This setting cannnot be changed", "Sourcing"))
                return;

            pInstUi.SetIni_Sourcing(pInstUi.E_Sourcing.current);
        }

        /// <summary>
        /// Channel B is stored here without checking the series. SetupInstrument rejects it later
        /// for anything but smu_2600.
        /// </summary>
        private void radChannelA_Click(object sender, EventArgs e)
        {
            if (uUtility.IsInstrumentInUse(true, "This setting cannnot be changed", "Channel"))
                return;

            pInstUi.SetIni_Channel(pInstUi.E_Channel.chan_a);
        }

        private void radChannelB_Click(object sender, EventArgs e)
        {
            if (uUtility.IsInstrumentInUse(true, "This setting cannnot be changed", "Channel"))
                return;

            pInstUi.SetIni_Channel(pInstUi.E_Channel.chan_b);
        }

        private void btnInstChannels_Click(object sender, EventArgs e)
        {
            pInstChannels.Showform(uMain.VUi);
        }

        private void btnOhmsLawCalculator_Click(object sender, EventArgs e)
        {
            pInstOhmsLaw.Showform(uMain.VUi);
        }

        /// <summary>
        /// Each numeric ValueChanged handler follows the same pattern: ignore writes made by code,
        /// revert to the stored value when the instrument is busy, otherwise store the new value.
        /// </summary>
        private void nudVoltageHigh_ValueChanged(object sender, EventArgs e)
        {
            // Set while a setter property writes the box, so values pushed from pInstUi are not
            // saved back as user edits.
            if (p_nudValueChangedByCode)
                return;

            // The revert goes through InudVoltageHigh_Value, which raises the code-change flag, so
            // it does not call this handler again.
            if (uUtility.IsInstrumentInUse(true, "This setting cannnot be changed", "High Voltage"))
            {
                InudVoltageHigh_Value = (decimal)pInstUi.g_VoltageHigh;
                return;
            }

            // The decimal box value is stored as a double in pInstUi.
            pInstUi.SetIni_VoltageHigh((double)nudVoltageHigh.Value);
        }

        /// <summary>
        /// Replaces the built-in wheel step, which can move several increments per notch, with
        /// exactly one Increment per event. The move happens only when it stays inside
        /// Minimum..Maximum, and nothing clamps to the limit. With Value 9.8, Increment 0.5 and
        /// Maximum 10, wheel up tests 9.8 &lt;= 9.5, which is false, so the value stays at 9.8.
        /// </summary>
        private void nudVoltageHigh_MouseWheel(object sender, MouseEventArgs e)
        {
            try
            {
                // Checked before stepping, so a busy instrument resets the box and returns without
                // changing the stored value.
                if (uUtility.IsInstrumentInUse(true, "This setting cannnot be changed", "High Voltage"))
                {
                    InudVoltageHigh_Value = (decimal)pInstUi.g_VoltageHigh;
                    return;
                }

                // Only the sign of Delta counts, so a fast spin that reports 240 still moves one
                // Increment. Assigning Value raises ValueChanged with the flag clear, so the
                // normal handler stores the result. Setting Handled afterwards stops the control
                // from adding its own step.
                if (e.Delta < 0)
                {
                    // Comparing before subtracting keeps the value from going below Minimum.
                    // Assigning out of range would throw.
                    if (nudVoltageHigh.Value >= nudVoltageHigh.Minimum + nudVoltageHigh.Increment)
                        nudVoltageHigh.Value = nudVoltageHigh.Value - nudVoltageHigh.Increment;
                }
                else if (e.Delta > 0)
                {
                    if (nudVoltageHigh.Value <= nudVoltageHigh.Maximum - nudVoltageHigh.Increment)
                        nudVoltageHigh.Value = nudVoltageHigh.Value + nudVoltageHigh.Increment;
                }

                ((HandledMouseEventArgs)e).Handled = true;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex);
            }
        }

        /// <summary>
        /// The same guard and store pattern as the high voltage box, reverting to
        /// pInstUi.g_VoltageLow.
        /// </summary>
        private void nudVoltageLow_ValueChanged(object sender, EventArgs e)
        {
            if (p_nudValueChangedByCode)
                return;

            if (uUtility.IsInstrumentInUse(true, "This setting cannnot be changed", "Low Voltage"))
            {
                InudVoltageLow_Value = (decimal)pInstUi.g_VoltageLow;
                return;
            }

            pInstUi.SetIni_VoltageLow((double)nudVoltageLow.Value);
        }

        /// <summary>
        /// The same one-increment wheel step, range check and Handled suppression as
        /// nudVoltageHigh_MouseWheel.
        /// </summary>
        private void nudVoltageLow_MouseWheel(object sender, MouseEventArgs e)
        {
            try
            {
                if (uUtility.IsInstrumentInUse(true, "This setting cannnot be changed", "Low Voltage"))
                {
                    InudVoltageLow_Value = (decimal)pInstUi.g_VoltageLow;
                    return;
                }

                if (e.Delta < 0)
                {
                    if (nudVoltageLow.Value >= nudVoltageLow.Minimum + nudVoltageLow.Increment)
                        nudVoltageLow.Value = nudVoltageLow.Value - nudVoltageLow.Increment;
                }
                else if (e.Delta > 0)
                {
                    if (nudVoltageLow.Value <= nudVoltageLow.Maximum - nudVoltageLow.Increment)
                        nudVoltageLow.Value = nudVoltageLow.Value + nudVoltageLow.Increment;
                }

                ((HandledMouseEventArgs)e).Handled = true;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex);
            }
        }

        /// <summary>
        /// Reverts to g_CurrentLimit_mA. SetupInstrument later passes this limit to the
        /// voltage-sourcing safety check.
        /// </summary>
        private void nudCurrentLimit_ValueChanged(object sender, EventArgs e)
        {
            if (p_nudValueChangedByCode)
                return;

            if (uUtility.IsInstrumentInUse(true, "This setting cannnot be changed", "Current Limit"))
            {
                InudCurrentLimit_Value = (decimal)pInstUi.g_CurrentLimit_mA;
                return;
            }

            pInstUi.SetIni_CurrentLimit((double)nudCurrentLimit.Value);
        }

        /// <summary>
        /// The designer gives this box a Minimum equal to its Increment, so a wheel-down step is
        /// skipped whenever it would land below that smallest step.
        /// </summary>
        private void nudCurrentLimit_MouseWheel(object sender, MouseEventArgs e)
        {
            try
            {
                if (uUtility.IsInstrumentInUse(true, "This setting cannnot be changed", "Current Limit"))
                {
                    InudCurrentLimit_Value = (decimal)pInstUi.g_CurrentLimit_mA;
                    return;
                }

                if (e.Delta < 0)
                {
                    if (nudCurrentLimit.Value >= nudCurrentLimit.Minimum + nudCurrentLimit.Increment)
                        nudCurrentLimit.Value = nudCurrentLimit.Value - nudCurrentLimit.Increment;
                }
                else if (e.Delta > 0)
                {
                    if (nudCurrentLimit.Value <= nudCurrentLimit.Maximum - nudCurrentLimit.Increment)
                        nudCurrentLimit.Value = nudCurrentLimit.Value + nudCurrentLimit.Increment;
                }

                ((HandledMouseEventArgs)e).Handled = true;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex);
            }
        }

        /// <summary>
        /// The same pattern for the current range, stored through SetIni_CurrentRange.
        /// </summary>
        private void nudCurrentRange_ValueChanged(object sender, EventArgs e)
        {
            if (p_nudValueChangedByCode)
                return;

            if (uUtility.IsInstrumentInUse(true, "This setting cannnot be changed", "Current Range"))
            {
                InudCurrentRange_Value = (decimal)pInstUi.g_CurrentRange_mA;
                return;
            }

            pInstUi.SetIni_CurrentRange((double)nudCurrentRange.Value);
        }

        /// <summary>
        /// The wheel handler for the current range box, identical in logic to the other six wheel
        /// handlers.
        /// </summary>
        private void nudCurrentRange_MouseWheel(object sender, MouseEventArgs e)
        {
            try
            {
                if (uUtility.IsInstrumentInUse(true, "This setting cannnot be changed", "Current Range"))
                {
                    InudCurrentRange_Value = (decimal)pInstUi.g_CurrentRange_mA;
                    return;
                }

                if (e.Delta < 0)
                {
                    if (nudCurrentRange.Value >= nudCurrentRange.Minimum + nudCurrentRange.Increment)
                        nudCurrentRange.Value = nudCurrentRange.Value - nudCurrentRange.Increment;
                }
                else if (e.Delta > 0)
                {
                    if (nudCurrentRange.Value <= nudCurrentRange.Maximum - nudCurrentRange.Increment)
                        nudCurrentRange.Value = nudCurrentRange.Value + nudCurrentRange.Increment;
                }

                ((HandledMouseEventArgs)e).Handled = true;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex);
            }
        }

        /// <summary>
        /// The sourcing current, which may be negative because the designer Minimum is the negative
        /// of Maximum. It is stored through SetIni_Current.
        /// </summary>
        private void nudCurrent_ValueChanged(object sender, EventArgs e)
        {
            if (p_nudValueChangedByCode)
                return;

            if (uUtility.IsInstrumentInUse(true, "This setting cannnot be changed", "Sourcing Current"))
            {
                InudCurrent_Value = (decimal)pInstUi.g_Current_mA;
                return;
            }

            pInstUi.SetIni_Current((double)nudCurrent.Value);
        }

        /// <summary>
        /// The designer leaves Increment at its default for this box, so each wheel notch moves by
        /// that step while DecimalPlaces allows finer typed values.
        /// </summary>
        private void nudCurrent_MouseWheel(object sender, MouseEventArgs e)
        {
            try
            {
                if (uUtility.IsInstrumentInUse(true, "This setting cannnot be changed", "Sourcing Current"))
                {
                    InudCurrent_Value = (decimal)pInstUi.g_Current_mA;
                    return;
                }

                if (e.Delta < 0)
                {
                    // For negative values the same check applies: the step down is taken only if
                    // the result is at least Minimum.
                    if (nudCurrent.Value >= nudCurrent.Minimum + nudCurrent.Increment)
                        nudCurrent.Value = nudCurrent.Value - nudCurrent.Increment;
                }
                else if (e.Delta > 0)
                {
                    if (nudCurrent.Value <= nudCurrent.Maximum - nudCurrent.Increment)
                        nudCurrent.Value = nudCurrent.Value + nudCurrent.Increment;
                }

                ((HandledMouseEventArgs)e).Handled = true;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex);
            }
        }

        /// <summary>
        /// Reverts to g_VoltageLimit. SetupInstrument passes this limit to the current-sourcing
        /// safety check.
        /// </summary>
        private void nudVoltageLimit_ValueChanged(object sender, EventArgs e)
        {
            if (p_nudValueChangedByCode)
                return;

            if (uUtility.IsInstrumentInUse(true, "This setting cannnot be changed", "Voltage Limit"))
            {
                InudVoltageLimit_Value = (decimal)pInstUi.g_VoltageLimit;
                return;
            }

            pInstUi.SetIni_VoltageLimit((double)nudVoltageLimit.Value);
        }

        /// <summary>
        /// The wheel handler for the voltage limit box, following the shared pattern.
        /// </summary>
        private void nudVoltageLimit_MouseWheel(object sender, MouseEventArgs e)
        {
            try
            {
                if (uUtility.IsInstrumentInUse(true, "This setting cannnot be changed", "Voltage Limit"))
                {
                    InudVoltageLimit_Value = (decimal)pInstUi.g_VoltageLimit;
                    return;
                }

                if (e.Delta < 0)
                {
                    if (nudVoltageLimit.Value >= nudVoltageLimit.Minimum + nudVoltageLimit.Increment)
                        nudVoltageLimit.Value = nudVoltageLimit.Value - nudVoltageLimit.Increment;
                }
                else if (e.Delta > 0)
                {
                    if (nudVoltageLimit.Value <= nudVoltageLimit.Maximum - nudVoltageLimit.Increment)
                        nudVoltageLimit.Value = nudVoltageLimit.Value + nudVoltageLimit.Increment;
                }

                ((HandledMouseEventArgs)e).Handled = true;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex);
            }
        }

        /// <summary>
        /// The voltage range box in the current-sourcing group, stored through SetIni_VoltageRange.
        /// </summary>
        private void nudVoltageRange_ValueChanged(object sender, EventArgs e)
        {
            if (p_nudValueChangedByCode)
                return;

            if (uUtility.IsInstrumentInUse(true, "This setting cannnot be changed", "Voltage Range"))
            {
                InudVoltageRange_Value = (decimal)pInstUi.g_VoltageRange;
                return;
            }

            pInstUi.SetIni_VoltageRange((double)nudVoltageRange.Value);
        }

        /// <summary>
        /// The wheel handler for the voltage range box, following the shared pattern.
        /// </summary>
        private void nudVoltageRange_MouseWheel(object sender, MouseEventArgs e)
        {
            try
            {
                if (uUtility.IsInstrumentInUse(true, "This setting cannnot be changed", "Voltage Range"))
                {
                    InudVoltageRange_Value = (decimal)pInstUi.g_VoltageRange;
                    return;
                }

                if (e.Delta < 0)
                {
                    if (nudVoltageRange.Value >= nudVoltageRange.Minimum + nudVoltageRange.Increment)
                        nudVoltageRange.Value = nudVoltageRange.Value - nudVoltageRange.Increment;
                }
                else if (e.Delta > 0)
                {
                    if (nudVoltageRange.Value <= nudVoltageRange.Maximum - nudVoltageRange.Increment)
                        nudVoltageRange.Value = nudVoltageRange.Value + nudVoltageRange.Increment;
                }

                ((HandledMouseEventArgs)e).Handled = true;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex);
            }
        }

        private void btnSetup_Click(object sender, EventArgs e)
        {
            // Series 2230 is handled by the Series 2230 settings window, which has its own setup
            // path. This button sends nothing for it.
            if (pInstUi.g_Series == pInstUi.E_Series.ps_2230)
            {
                uUtility.ShowInfoMessage("Please use the Setup Instrument button in the Instrument Series 2230 Settings window.", "Setup Instrument");
                return;
            }

            // Every series except ps_2230 goes through the shared setup routine.
            SetupInstrument();
        }

        /// <summary>
        /// Public, so callers can reach it without the ps_2230 redirect in btnSetup_Click. That is
        /// why the ps_2230 send path below exists. Checks run from cheapest to most specific. Every
        /// rejection shows one message and returns before any command is sent, so at most one
        /// problem is reported per click.
        /// </summary>
        public void SetupInstrument()
        {
            pInstUi.E_CmdReturn ret = pInstUi.E_CmdReturn.success;

            try
            {
                // Timed readings stop first and stay stopped on every return path below. Nothing
                // in this method restarts them.
                pInstUi.g_tmrTimedReadings.Enabled = false;

                // Setup needs an open session, and a session opened for the previous instrument
                // does not count when g_OpenRequired is set.
                if (pInstUi.g_SessionOpen == false)
                {
                    uUtility.ShowInfoMessage("A connection to the instrument has not been opened.", "Setup Instrument");
                    return;
                }

                if (pInstUi.g_OpenRequired)
                {
                    uUtility.ShowInfoMessage("The instrument has changed and a connection to the instrument must be opened.", "Setup Instrument");
                    return;
                }

                // The in-use message is shown by IsInstrumentInUse because its first argument is
                // true.
                if (uUtility.IsInstrumentInUse(true, "The instrument cannot be setup", "Setup Instrument"))
                    return;

                // Series 2600 accepts only TSP. Series 2230, 2280S and standard 2400 accept only
                // SCPI.
                switch (pInstUi.g_Protocol)
                {
                    // Protocol and series must agree: SCPI is refused for smu_2600, and TSP is
                    // refused for ps_2230, ps_2280S and smu_2400_std. Other pairs pass.
                    case pInstUi.E_Protocol.scpi:
                        if (pInstUi.g_Series == pInstUi.E_Series.smu_2600)
                        {
                            uUtility.ShowInfoMessage("The selected instrument does not support SCPI protocol and Command Protocol must be set to TSP.", "Setup Instrument");
                            return;
                        }

                        break;

                    case pInstUi.E_Protocol.tsp:
                        if (pInstUi.g_Series == pInstUi.E_Series.ps_2230 || pInstUi.g_Series == pInstUi.E_Series.ps_2280S || pInstUi.g_Series == pInstUi.E_Series.smu_2400_std)
                        {
                            uUtility.ShowInfoMessage("The selected instrument does not support TSP protocol and Command Protocol must be set to SCPI.", "Setup Instrument");
                            return;
                        }

                        break;
                }

                // Series 2230 and 2280S can only source voltage.
                if (pInstUi.g_Sourcing == pInstUi.E_Sourcing.current)
                {
                    // Current sourcing is refused only for the two ps_ series. The smu_ series may
                    // source either.
                    if (pInstUi.g_Series == pInstUi.E_Series.ps_2230 || pInstUi.g_Series == pInstUi.E_Series.ps_2280S)
                    {
                        uUtility.ShowInfoMessage("The selected instrument does not support current sourcing and Sourcing must be set to Voltage.", "Setup Instrument");
                        return;
                    }
                }

                // Channel B is accepted only for smu_2600, and every other series is treated as
                // single-channel.
                if (pInstUi.g_Channel == pInstUi.E_Channel.chan_b)
                {
                    if (pInstUi.g_Series != pInstUi.E_Series.smu_2600)
                    {
                        uUtility.ShowInfoMessage("The selected instrument includes one channel and Channel must be set to A.", "Setup Instrument");
                        return;
                    }
                }

                // Either sound option on is enough to reject smu_2400_graph.
                if (pInstSettings.g_KeyPressSound || pInstSettings.g_EventErrorSound)
                {
                    if (pInstUi.g_Series == pInstUi.E_Series.smu_2400_graph)
                    {
                        uUtility.ShowInfoMessage("The selected instrument does not support setting sounds remotely and Key Press and Event/Error sounds must be unchecked.", "Setup Instrument");
                        return;
                    }
                }

                // Any breakdown protection other than off passes only when both the series is
                // smu_2400_graph and the model is _2470. Every other combination is rejected.
                if (pInstSettings.g_BreakdownProtection != pInstSettings.E_BreakProt.off)
                {
                    if (pInstUi.g_Series != pInstUi.E_Series.smu_2400_graph || pInstUi.g_Model != pInstUi.E_Model._2470)
                    {
                        uUtility.ShowInfoMessage("The selected instrument does not support breakdown protection and Breakdown Protection must be set to Off.", "Setup Instrument");
                        return;
                    }
                }

                // Front terminals are refused on smu_2600 and rear terminals on ps_2280S. Any
                // other terminal value skips both checks.
                if (pInstSettings.g_Terminals == pInstSettings.E_Terminals.front)
                {
                    if (pInstUi.g_Series == pInstUi.E_Series.smu_2600)
                    {
                        uUtility.ShowInfoMessage("The selected instrument does not support front terminals and Terminals must be set to Rear.", "Setup Instrument");
                        return;
                    }
                }
                else if (pInstSettings.g_Terminals == pInstSettings.E_Terminals.rear)
                {
                    if (pInstUi.g_Series == pInstUi.E_Series.ps_2280S)
                    {
                        uUtility.ShowInfoMessage("The selected instrument does not support rear terminals and Terminals must be set to Front.", "Setup Instrument");
                        return;
                    }
                }

                // Only the normal output-off mode is allowed on the two ps_ series.
                if (pInstSettings.g_OutputOffMode != pInstSettings.E_OutputOffMode.normal)
                {
                    if (pInstUi.g_Series == pInstUi.E_Series.ps_2230 || pInstUi.g_Series == pInstUi.E_Series.ps_2280S)
                    {
                        uUtility.ShowInfoMessage("The selected instrument does not support multiple output off modes and Output Off Mode must be set to Normal.", "Setup Instrument");
                        return;
                    }
                }

                // High capacitance mode is refused for ps_2230, ps_2280S and smu_2400_std.
                if (pInstSettings.g_HighCapacitance)
                {
                    if (pInstUi.g_Series == pInstUi.E_Series.ps_2230 || pInstUi.g_Series == pInstUi.E_Series.ps_2280S || pInstUi.g_Series == pInstUi.E_Series.smu_2400_std)
                    {
                        uUtility.ShowInfoMessage("The selected instrument does not support high capacitance mode and High Capacitance Mode must be unchecked.", "Setup Instrument");
                        return;
                    }
                }

                // A digit count of 3 is refused for ps_2280S and smu_2600. Other counts are not
                // checked here.
                if (pInstSettings.g_DisplayDigits == 3)
                {
                    if (pInstUi.g_Series == pInstUi.E_Series.ps_2280S || pInstUi.g_Series == pInstUi.E_Series.smu_2600)
                    {
                        uUtility.ShowInfoMessage("The selected instrument does not support 3 display digits and Display Digits must to 4, 5 or 6.", "Setup Instrument");
                        return;
                    }
                }

                // The interlock start check is refused for the two ps_ series.
                if (pInstSettings.g_InterlockCheck)
                {
                    if (pInstUi.g_Series == pInstUi.E_Series.ps_2230 || pInstUi.g_Series == pInstUi.E_Series.ps_2280S)
                    {
                        uUtility.ShowInfoMessage("The selected instrument does not include an interlock and Test Start Check must be unchecked.", "Setup Instrument");
                        return;
                    }
                }

                // Safety limits are never checked for ps_2230. Elsewhere they apply only when
                // safety is enabled, and a true result from either check aborts setup before
                // anything is sent.
                if (pInstUi.g_Series != pInstUi.E_Series.ps_2230)
                {
                    if (pInstSafety.g_SafetyEnable == true)
                    {
                        switch (pInstUi.g_Sourcing)
                        {
                            case pInstUi.E_Sourcing.voltage:
                                // Voltage sourcing is checked against the stored current limit and
                                // current sourcing against the stored voltage limit, so the check
                                // uses the compliance value of whichever quantity is not sourced.
                                if (pInstUi.CheckSourcingVoltageSafety(pInstUi.g_CurrentLimit_mA))
                                    return;

                                break;

                            case pInstUi.E_Sourcing.current:
                                if (pInstUi.CheckSourcingCurrentSafety(pInstUi.g_VoltageLimit))
                                    return;

                                break;
                        }
                    }
                }

                // Series 2230 goes through the 2230 channel command path, applied to the enabled
                // channels. All other series use the general setup command.
                if (pInstUi.g_Series == pInstUi.E_Series.ps_2230)
                    ret = pInstUi.SendInstCommand_2230(pInstChannels.E_ChanCommand.setup, pInstChannels.E_Channels.enabled);
                else
                    ret = pInstUi.SendInstCommand(pInstUi.E_Command.setup, false, 0);

                // The read script is loaded only after a successful setup, and only for TSP on
                // smu_2400_graph or smu_2600. Its result replaces ret, so a failed load is
                // reported as a failed setup.
                if (ret == pInstUi.E_CmdReturn.success)
                {
                    // Every other series or protocol skips the script and keeps the setup result.
                    if (pInstUi.g_Series == pInstUi.E_Series.smu_2400_graph || pInstUi.g_Series == pInstUi.E_Series.smu_2600)
                    {
                        if (pInstUi.g_Protocol == pInstUi.E_Protocol.tsp)
                            ret = pInstUi.LoadScriptRead();
                    }
                }

                if (ret == pInstUi.E_CmdReturn.success)
                {
                    uUtility.ShowInfoMessage("Setup commands were sent to the instrument successfully.\r\n\nIMPORTANT: Command syntax errors are displayed on the instrument display.\r\nIn the event of instrument errors, check the selected instrument model and protocol.", "Setup Instrument");

                    // The setup-required flag is cleared on the side that owns it, the channels
                    // module for ps_2230 or pInstUi otherwise, and only after success.
                    if (pInstUi.g_Series == pInstUi.E_Series.ps_2230)
                        pInstChannels.Set_SetupRequired(false);
                    else
                        pInstUi.Set_SetupRequired(false);
                }
                else
                    uUtility.ShowExclamMessage("The instrument could not be setup.", "", "Setup Instrument", true);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex);
            }
        }

        private void btnIvCurve_Click(object sender, EventArgs e)
        {
            pInstIv.Showform(uMain.VUi);
        }

        private void chkTimedReadEnable_Click(object sender, EventArgs e)
        {
            // The checkbox has AutoCheck off, so the click only flips the stored flag and the box
            // follows through IchkTimedReadEnable_Checked.
            pInstUi.SetIni_TimedReadEnable(!pInstUi.g_TimedReadEnable);
        }

        private void nudTimedReadRate_ValueChanged(object sender, EventArgs e)
        {
            if (p_nudValueChangedByCode)
                return;

            // Unlike the source boxes this has no in-use guard. The cast to int drops any
            // fraction, although the designer leaves DecimalPlaces at zero.
            pInstUi.SetIni_TimedReadRate((int)nudTimedReadRate.Value);
        }

        private void chkLockinTestReadEnable_Click(object sender, EventArgs e)
        {
            pInstUi.SetIni_LockinTestReadEnable(!pInstUi.g_LockinTestReadEnable);
        }

        private void nudLockinTestReadDelay_ValueChanged(object sender, EventArgs e)
        {
            if (p_nudValueChangedByCode)
                return;

            // The delay is stored as a whole number with no in-use guard, matching the timed read
            // rate.
            pInstUi.SetIni_LockinTestReadDelay((int)nudLockinTestReadDelay.Value);
        }

        private void btnTakeReading_Click(object sender, EventArgs e)
        {
            // A single reading through the path for the series: ps_2230 reads every enabled
            // channel. The command result is not checked here.
            if (pInstUi.g_Series == pInstUi.E_Series.ps_2230)
                pInstUi.SendInstCommand_2230(pInstChannels.E_ChanCommand.readMeas, pInstChannels.E_Channels.enabled);
            else
                pInstUi.SendInstCommand(pInstUi.E_Command.readMeas);
        }

        private void btnSendValues_Click(object sender, EventArgs e)
        {
            try
            {
                // Asks only when all four measured texts are empty. The No button is the default,
                // so pressing Enter cancels.
                if (pInstUi.g_CurrentText == "" && pInstUi.g_VoltageText == "" && pInstUi.g_PowerText == "" && pInstUi.g_ResistanceText == "")
                {
                    // Answering anything but No sends the values, empty or not.
                    if (pMsgBox.ShowformInvoke("No current, voltage, power, or resistance values exist.\r\n\nAre you sure you want to send empty values to the Lock-in Thermography and Advanced Save and Export windows?", "Send Values", pMsgBox.E_Buttons.yesNo, pMsgBox.E_AlertType.question, pMsgBox.E_Default.button2, false, pMsgBox.E_DoNoShowType.deleteAllReg) == pMsgBox.E_Return.no)
                        return;
                }

                // Each text passes through the character filter before a unit suffix is added for
                // the lock-in window. If the filter returns 12.5 for the current, the lock-in
                // window receives "12.5 mA".
                pLitUi.Set_Current(uUtility.RemoveAllExceptLetNumUnderDashSpacePeriod(pInstUi.g_CurrentText) + " mA");
                pLitUi.Set_Voltage(uUtility.RemoveAllExceptLetNumUnderDashSpacePeriod(pInstUi.g_VoltageText) + " V");
                pLitUi.Set_Power(uUtility.RemoveAllExceptLetNumUnderDashSpacePeriod(pInstUi.g_PowerText) + " uW");
                pLitUi.Set_Resistance(uUtility.RemoveAllExceptLetNumUnderDashSpacePeriod(pInstUi.g_ResistanceText) + " Ohm");

                // The Advanced Save and Export window gets the same filtered texts without unit
                // suffixes.
                pLitAdvSaveExp.Set_CurrentText(uUtility.RemoveAllExceptLetNumUnderDashSpacePeriod(pInstUi.g_CurrentText));
                pLitAdvSaveExp.Set_VoltageText(uUtility.RemoveAllExceptLetNumUnderDashSpacePeriod(pInstUi.g_VoltageText));
                pLitAdvSaveExp.Set_PowerText(uUtility.RemoveAllExceptLetNumUnderDashSpacePeriod(pInstUi.g_PowerText));
                pLitAdvSaveExp.Set_ResistanceText(uUtility.RemoveAllExceptLetNumUnderDashSpacePeriod(pInstUi.g_ResistanceText));
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex);
            }
        }

        private void chkVoltOutputTestHigh_Click(object sender, EventArgs e)
        {
            // User clicks pass true so every refusal shows its message. Each box asks for its own
            // level, and OutputTestClicked decides whether that turns output on, switches level or
            // turns it off.
            OutputTestClicked(true, pInstUi.E_OutputLevel.voltageHi);
        }

        private void chkVoltOutputTestLow_Click(object sender, EventArgs e)
        {
            OutputTestClicked(true, pInstUi.E_OutputLevel.voltageLow);
        }

        private void chkCurrOutputTest_Click(object sender, EventArgs e)
        {
            OutputTestClicked(true, pInstUi.E_OutputLevel.current);
        }

        /// <summary>
        /// Public with a dispMsg_ switch so other code can drive the same toggle silently. Gates
        /// run in a fixed order: in use, instrument disabled, no session, reopen needed, setup
        /// needed. The first failing gate returns without touching the output.
        /// </summary>
        public void OutputTestClicked(bool dispMsg_, pInstUi.E_OutputLevel outputLevel_)
        {
            try
            {
                // The fourth argument makes this check use a variant whose meaning is not visible
                // here, distinct from the three-argument calls elsewhere.
                if (uUtility.IsInstrumentInUse(dispMsg_, "The instrument output cannot be activated", "Output Test", false))
                    return;

                // A disabled instrument never gets output commands from this path.
                if (pInstUi.g_EnableInst == false)
                {
                    if (dispMsg_)
                        uUtility.ShowInfoMessage("The instrument must be enabled in order to activate the instrument output.", "Output Test");

                    return;
                }

                if (pInstUi.g_SessionOpen == false)
                {
                    // A lost session with a test still flagged is cleaned up locally: state and
                    // flag are reset and the checkboxes redrawn, with no command sent because
                    // there is no session to send on.
                    if (pInstUi.g_OutputTestInProgress)
                    {
                        pInstUi.g_OutputState = pInstUi.E_OutputState.stateOff;
                        pInstUi.g_OutputTestInProgress = false;
                        DisplayOutputTestStatus();
                    }

                    if (dispMsg_)
                        uUtility.ShowInfoMessage("A connection to the instrument has not been opened.", "Output Test");

                    return;
                }

                // A changed instrument needs a new connection before any output command.
                if (pInstUi.g_OpenRequired)
                {
                    if (dispMsg_)
                        uUtility.ShowInfoMessage("The instrument has changed and a connection to the instrument must be opened.", "Output Test");

                    return;
                }

                // Pending setup blocks output so the instrument never runs on settings it has not
                // received.
                if (pInstUi.g_SetupRequired)
                {
                    if (dispMsg_)
                        uUtility.ShowInfoMessage("Instrument settings have changed and the Setup Instrument button must first be clicked.", "Output Test");

                    return;
                }

                // Output off turns on the requested level. Output on at High with a click on High
                // turns off through voltage0, and a click on Low switches to Low. Low mirrors
                // that. Current on with any click turns off through current0. Other pairs, such as
                // a current click while voltage is on, do nothing.
                switch (pInstUi.g_OutputState)
                {
                    case pInstUi.E_OutputState.stateOff:
                        setOutputTestState(outputLevel_, pInstUi.E_OutputState.stateOn);
                        break;

                    case pInstUi.E_OutputState.stateOn:
                        // Levels voltage0, current0 and ivVoltage have no case, so clicks while
                        // they are active change nothing.
                        switch (pInstUi.g_OutputLevel)
                        {
                            case pInstUi.E_OutputLevel.voltageHi:
                                switch (outputLevel_)
                                {
                                    case pInstUi.E_OutputLevel.voltageHi:
                                        // Clicking the level already on turns the output off, with
                                        // a zero-volt level as the family marker.
                                        setOutputTestState(pInstUi.E_OutputLevel.voltage0, pInstUi.E_OutputState.stateOff);
                                        break;

                                    case pInstUi.E_OutputLevel.voltageLow:
                                        // Moving between High and Low keeps the output on and only
                                        // changes the level.
                                        setOutputTestState(pInstUi.E_OutputLevel.voltageLow, pInstUi.E_OutputState.stateOn);
                                        break;
                                }

                                break;

                            case pInstUi.E_OutputLevel.voltageLow:
                                switch (outputLevel_)
                                {
                                    case pInstUi.E_OutputLevel.voltageHi:
                                        setOutputTestState(pInstUi.E_OutputLevel.voltageHi, pInstUi.E_OutputState.stateOn);
                                        break;

                                    case pInstUi.E_OutputLevel.voltageLow:
                                        setOutputTestState(pInstUi.E_OutputLevel.voltage0, pInstUi.E_OutputState.stateOff);
                                        break;
                                }

                                break;

                            // Only one current level exists, so any click while current is on
                            // turns it off.
                            case pInstUi.E_OutputLevel.current:
                                setOutputTestState(pInstUi.E_OutputLevel.current0, pInstUi.E_OutputState.stateOff);
                                break;
                        }

                        break;
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex);
            }
        }

        /// <summary>
        /// Sends the commands for one transition without changing pInstUi.g_OutputState or
        /// g_OutputLevel. Turning off zeroes the level family, then sends output-off. Turning on
        /// sends the level, then output-on. g_OutputTestInProgress tracks whether a test is
        /// running, and timed readings restart only after a successful turn-on.
        /// </summary>
        private void setOutputTestState(pInstUi.E_OutputLevel outputLevel_, pInstUi.E_OutputState outputState_)
        {
            pInstUi.E_CmdReturn ret = pInstUi.E_CmdReturn.success;

            try
            {
                switch (outputState_)
                {
                    case pInstUi.E_OutputState.stateOff:
                        // Timed readings stop before any off command so none is taken
                        // mid-shutdown.
                        pInstUi.g_tmrTimedReadings.Enabled = false;

                        switch (outputLevel_)
                        {
                            case pInstUi.E_OutputLevel.voltageHi:
                            case pInstUi.E_OutputLevel.voltageLow:
                            case pInstUi.E_OutputLevel.voltage0:
                                // All three voltage levels zero through voltage0, and both current
                                // levels through current0. ivVoltage sends no zero command.
                                ret = pInstUi.SendInstCommand(pInstUi.E_Command.voltage0, false, 0);
                                break;

                            case pInstUi.E_OutputLevel.current:
                            case pInstUi.E_OutputLevel.current0:
                                ret = pInstUi.SendInstCommand(pInstUi.E_Command.current0, false, 0);
                                break;
                        }

                        // The output-off result replaces ret, so it alone decides whether the
                        // in-progress flag is cleared.
                        ret = pInstUi.SendInstCommand(pInstUi.E_Command.outputOff, false, 0);

                        if (ret != pInstUi.E_CmdReturn.success)
                            return;

                        // Reached only when output-off succeeded. After a failure the flag stays
                        // true and the caller sees nothing different.
                        pInstUi.g_OutputTestInProgress = false;
                        break;

                    case pInstUi.E_OutputState.stateOn:
                        // Raised before sending so a concurrent check sees the test as running.
                        // Each failure path below lowers it again.
                        pInstUi.g_OutputTestInProgress = true;

                        switch (outputLevel_)
                        {
                            case pInstUi.E_OutputLevel.voltageHi:
                                ret = pInstUi.SendInstCommand(pInstUi.E_Command.voltageHi, false, 0);
                                break;

                            case pInstUi.E_OutputLevel.voltageLow:
                                ret = pInstUi.SendInstCommand(pInstUi.E_Command.voltageLow, false, 0);
                                break;

                            case pInstUi.E_OutputLevel.voltage0:
                                ret = pInstUi.SendInstCommand(pInstUi.E_Command.voltage0, false, 0);
                                break;

                            case pInstUi.E_OutputLevel.current:
                                ret = pInstUi.SendInstCommand(pInstUi.E_Command.current, false, 0);
                                break;

                            case pInstUi.E_OutputLevel.current0:
                                ret = pInstUi.SendInstCommand(pInstUi.E_Command.current0, false, 0);
                                break;
                        }

                        // When the level command fails, output-on is never sent.
                        if (ret != pInstUi.E_CmdReturn.success)
                        {
                            pInstUi.g_OutputTestInProgress = false;
                            return;
                        }

                        // Output is enabled only after the level is in place, so the instrument
                        // never turns on at its previous level. For ivVoltage no level is sent and
                        // ret is still success here.
                        ret = pInstUi.SendInstCommand(pInstUi.E_Command.outputOn, false, 0);

                        if (ret != pInstUi.E_CmdReturn.success)
                        {
                            pInstUi.g_OutputTestInProgress = false;
                            return;
                        }

                        break;
                }

                // Timed readings resume only after a successful turn-on and only when enabled.
                // Every failed path has already returned.
                if (outputState_ == pInstUi.E_OutputState.stateOn)
                {
                    if (pInstUi.g_TimedReadEnable)
                        pInstUi.g_tmrTimedReadings.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex);
            }
        }

        //Properties

        //cboResource

        public int IcboResource_SelectedIndex
        {
            // The write-only setters below are how pInstUi pushes state into this form. Setting a
            // combo index from code does not raise SelectionChangeCommitted, so these need no
            // guard flag. An index outside the item range throws.
            set
            {
                cboResource.SelectedIndex = value;
            }
        }

        //lblOpenRequired

        public bool IlblOpenRequired_Visible
        {
            set
            {
                // Shows the red marker that reports a connection must be reopened.
                lblOpenRequired.Visible = value;
            }
        }

        //chkEnableInst

        public bool IchkEnableInst_Checked
        {
            set
            {
                // The checkbox has AutoCheck off, so this setter and the designer are the only
                // places its Checked changes.
                chkEnableInst.Checked = value;
            }
        }

        //cboModel

        public int IcboModel_SelectedIndex
        {
            set
            {
                // Used by the model revert path. It relies on combo order matching E_Model.
                cboModel.SelectedIndex = value;
            }
        }

        //cboProtocol

        public int IcboProtocol_SelectedIndex
        {
            set
            {
                // Used to show the stored protocol. It assumes the SCPI then TSP item order.
                cboProtocol.SelectedIndex = value;
            }
        }

        //radSourceVoltage, radSourceCurrent

        public bool IradSourceVoltage_Checked
        {
            set
            {
                // Radio buttons with AutoCheck off do not clear each other, so callers set both
                // sourcing radios explicitly.
                radSourceVoltage.Checked = value;
            }
        }

        public bool IradSourceCurrent_Checked
        {
            set
            {
                radSourceCurrent.Checked = value;
            }
        }

        //grpSourceVoltage, grpSourceCurrent

        public bool IgrpSourceVoltage_Enabled
        {
            set
            {
                // Enables the voltage-sourcing controls as a group. The current-sourcing group has
                // its own setter.
                grpSourceVoltage.Enabled = value;
            }
        }

        public bool IgrpSourceCurrent_Enabled
        {
            set
            {
                grpSourceCurrent.Enabled = value;
            }
        }

        //radChannelA, radChannelB

        public bool IradChannelA_Checked
        {
            set
            {
                // As with sourcing, both channel radios are set by callers, since AutoCheck is
                // off.
                radChannelA.Checked = value;
            }
        }

        public bool IradChannelB_Checked
        {
            set
            {
                radChannelB.Checked = value;
            }
        }

        //nudVoltageHigh

        public int InudVoltageHigh_DecimalPlaces
        {
            set
            {
                // DecimalPlaces and Increment do not change Value, so these setters skip the
                // code-change flag.
                nudVoltageHigh.DecimalPlaces = value;
            }
        }

        public decimal InudVoltageHigh_Increment
        {
            set
            {
                // Also sets the wheel step used by nudVoltageHigh_MouseWheel.
                nudVoltageHigh.Increment = value;
            }
        }

        /// <summary>
        /// Lowering Maximum below the current value clamps Value and raises ValueChanged. The flag
        /// keeps that clamp from being stored as a user edit. Setting it below Minimum also moves
        /// Minimum.
        /// </summary>
        public decimal InudVoltageHigh_Maximum
        {
            set
            {
                try
                {
                    // The flag is raised just around the one assignment that can raise
                    // ValueChanged.
                    p_nudValueChangedByCode = true;
                    nudVoltageHigh.Maximum = value;
                    p_nudValueChangedByCode = false;

                }
                catch
                {
                    // The bare catch swallows the failure and only resets the flag. The box keeps
                    // its previous setting and no error is reported.
                    p_nudValueChangedByCode = false;
                }
            }
        }

        /// <summary>
        /// Raising Minimum above the current value clamps Value upward and raises ValueChanged, so
        /// it is wrapped the same way as Maximum.
        /// </summary>
        public decimal InudVoltageHigh_Minimum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudVoltageHigh.Minimum = value;
                    p_nudValueChangedByCode = false;

                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }
        /// <summary>
        /// The path pInstUi uses to show a stored value, and the revert target of the in-use
        /// checks.
        /// </summary>
        public decimal InudVoltageHigh_Value
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    // Assigning outside Minimum..Maximum throws, so callers should set the range
                    // before the value.
                    nudVoltageHigh.Value = value;
                    p_nudValueChangedByCode = false;

                }
                catch
                {
                    // After an out-of-range value the box keeps its old value, which may then
                    // differ from the stored value.
                    p_nudValueChangedByCode = false;
                }
            }
        }

        //nudVoltageLow

        public int InudVoltageLow_DecimalPlaces
        {
            set
            {
                // The low voltage setters repeat the high voltage ones. DecimalPlaces has no flag
                // because it does not raise ValueChanged.
                nudVoltageLow.DecimalPlaces = value;
            }
        }

        public decimal InudVoltageLow_Increment
        {
            set
            {
                nudVoltageLow.Increment = value;
            }
        }

        /// <summary>
        /// Flagged for the same clamp reason as InudVoltageHigh_Maximum.
        /// </summary>
        public decimal InudVoltageLow_Maximum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudVoltageLow.Maximum = value;
                    p_nudValueChangedByCode = false;

                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public decimal InudVoltageLow_Minimum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudVoltageLow.Minimum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        /// <summary>
        /// The revert target of the low voltage handlers. An out-of-range value is silently
        /// ignored.
        /// </summary>
        public decimal InudVoltageLow_Value
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudVoltageLow.Value = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        //nudCurrentLimit

        public int InudCurrentLimit_DecimalPlaces
        {
            set
            {
                nudCurrentLimit.DecimalPlaces = value;
            }
        }

        public decimal InudCurrentLimit_Increment
        {
            set
            {
                nudCurrentLimit.Increment = value;
            }
        }

        /// <summary>
        /// Flagged because a lower maximum can clamp the current limit value.
        /// </summary>
        public decimal InudCurrentLimit_Maximum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudCurrentLimit.Maximum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public decimal InudCurrentLimit_Minimum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudCurrentLimit.Minimum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        /// <summary>
        /// The revert target of the current limit handlers, fed from g_CurrentLimit_mA.
        /// </summary>
        public decimal InudCurrentLimit_Value
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudCurrentLimit.Value = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        //nudCurrentRange

        public int InudCurrentRange_DecimalPlaces
        {
            set
            {
                nudCurrentRange.DecimalPlaces = value;
            }
        }

        public decimal InudCurrentRange_Increment
        {
            set
            {
                nudCurrentRange.Increment = value;
            }
        }

        /// <summary>
        /// Range setters for the current range box follow the same clamp-safe pattern.
        /// </summary>
        public decimal InudCurrentRange_Maximum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudCurrentRange.Maximum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public decimal InudCurrentRange_Minimum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudCurrentRange.Minimum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        /// <summary>
        /// The revert target of the current range handlers.
        /// </summary>
        public decimal InudCurrentRange_Value
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudCurrentRange.Value = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        //nudCurrent

        public int InudCurrent_DecimalPlaces
        {
            set
            {
                nudCurrent.DecimalPlaces = value;
            }
        }

        public decimal InudCurrent_Increment
        {
            set
            {
                nudCurrent.Increment = value;
            }
        }

        /// <summary>
        /// Flagged like the other maxima. The current minimum may be negative.
        /// </summary>
        public decimal InudCurrent_Maximum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudCurrent.Maximum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public decimal InudCurrent_Minimum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudCurrent.Minimum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        /// <summary>
        /// The revert target of the sourcing current handlers.
        /// </summary>
        public decimal InudCurrent_Value
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudCurrent.Value = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        //nudVoltageLimit

        public int InudVoltageLimit_DecimalPlaces
        {
            set
            {
                nudVoltageLimit.DecimalPlaces = value;
            }
        }

        public decimal InudVoltageLimit_Increment
        {
            set
            {
                nudVoltageLimit.Increment = value;
            }
        }

        /// <summary>
        /// The voltage limit range setters follow the same pattern.
        /// </summary>
        public decimal InudVoltageLimit_Maximum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudVoltageLimit.Maximum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public decimal InudVoltageLimit_Minimum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudVoltageLimit.Minimum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        /// <summary>
        /// The revert target of the voltage limit handlers.
        /// </summary>
        public decimal InudVoltageLimit_Value
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudVoltageLimit.Value = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        //nudVoltageRange

        public int InudVoltageRange_DecimalPlaces
        {
            set
            {
                nudVoltageRange.DecimalPlaces = value;
            }
        }

        public decimal InudVoltageRange_Increment
        {
            set
            {
                nudVoltageRange.Increment = value;
            }
        }

        /// <summary>
        /// The voltage range range setters follow the same pattern.
        /// </summary>
        public decimal InudVoltageRange_Maximum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudVoltageRange.Maximum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public decimal InudVoltageRange_Minimum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudVoltageRange.Minimum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        /// <summary>
        /// The revert target of the voltage range handlers.
        /// </summary>
        public decimal InudVoltageRange_Value
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudVoltageRange.Value = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        //chkTimedReadEnable

        public bool IchkTimedReadEnable_Checked
        {
            set
            {
                // The timed-read checkbox has AutoCheck off and follows the stored flag through
                // this setter.
                chkTimedReadEnable.Checked = value;
            }
        }

        //nudTimedReadRate

        public decimal InudTimedReadRate_Maximum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    // The timed read rate has no Increment or DecimalPlaces setters. Only its
                    // range and value are pushed in.
                    nudTimedReadRate.Maximum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public decimal InudTimedReadRate_Minimum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudTimedReadRate.Minimum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public decimal InudTimedReadRate_Value
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    // Flagged so showing the stored rate does not call SetIni_TimedReadRate again.
                    nudTimedReadRate.Value = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        //chkLockinTestReadEnable

        public bool IchkLockinTestReadEnable_Checked
        {
            set
            {
                // The lock-in read checkbox also has AutoCheck off, so only this setter and the
                // designer change it.
                chkLockinTestReadEnable.Checked = value;
            }
        }

        //nudLockinTestReadDelay

        public decimal InudLockinTestReadDelay_Maximum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    // Flagged because the designer sets no Maximum for this box, so a lower one
                    // pushed here can clamp its value.
                    nudLockinTestReadDelay.Maximum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public decimal InudLockinTestReadDelay_Minimum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudLockinTestReadDelay.Minimum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public decimal InudLockinTestReadDelay_Value
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    // Flagged so showing the stored delay does not call SetIni_LockinTestReadDelay
                    // again.
                    nudLockinTestReadDelay.Value = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        //lblSetupRequired

        public bool IlblSetupRequired_Visible
        {
            set
            {
                // Shown after settings change until a successful SetupInstrument clears the
                // requirement.
                lblSetupRequired.Visible = value;
            }
        }

        //lblReadCurrent

        public string IlblReadCurrent_Text
        {
            set
            {
                // Text setters for the four readouts. pInstUi writes the read current and voltage
                // and the derived resistance and power here.
                lblReadCurrent.Text = value;
            }
        }

        //lblReadVoltage

        public string IlblReadVoltage_Text
        {
            set
            {
                lblReadVoltage.Text = value;
            }
        }

        //lblCalcResistance

        public string IlblCalcResistance_Text
        {
            set
            {
                // Shows the calculated resistance next to the fixed Ohm unit label.
                lblCalcResistance.Text = value;
            }
        }

        //lblCalcPower

        public string IlblCalcPower_Text
        {
            set
            {
                lblCalcPower.Text = value;
            }
        }

        //File menu

        private void mnuOpenSettings_Click(object sender, EventArgs e)
        {
            // Menu and toolbar handlers wrap dialog code that does not use sender or event
            // arguments.
            showOpenSettingsDialog();
        }

        /// <summary>
        /// Loads a full instrument settings file, then refreshes every instrument window from the
        /// loaded values. On cancel or a wrong extension nothing is loaded and the remembered file
        /// name is unchanged.
        /// </summary>
        private void showOpenSettingsDialog()
        {
            try
            {
                // A new dialog is created for every open and is not disposed here.
                OpenFileDialog o = new OpenFileDialog();
                string s = "";

                // Strings are joined directly, so g_FileDir must end in a separator for Instrument
                // to be a sub-folder.
                s = uUtility.g_FileDir + "Instrument" + "\\";

                o.DefaultExt = "oins";
                o.AddExtension = true;
                o.CheckFileExists = true;
                o.CheckPathExists = true;

                // The last opened file sets both the starting folder and the preselected name.
                // Without one the dialog starts in the default folder with no name.
                if (pInstUi.g_OpenSettingsFilename != "")
                {
                    o.InitialDirectory = Path.GetDirectoryName(pInstUi.g_OpenSettingsFilename);
                    o.FileName = pInstUi.g_OpenSettingsFilename;
                }
                else
                {
                    o.InitialDirectory = s;
                    o.FileName = "";
                }

                // The starting folder is created when missing, so the dialog does not open
                // somewhere unexpected.
                uUtility.MakeSureDirectoryExists(o.InitialDirectory);

                o.RestoreDirectory = false;
                o.Filter = "instrument settings (*.oins)|*.oins";
                o.FilterIndex = 1;
                o.Multiselect = false;
                o.ShowReadOnly = false;
                o.ReadOnlyChecked = false;
                o.ShowHelp = false;
                o.Title = "Open Instrument Settings";

                o.AutoUpgradeEnabled = true;
                o.DereferenceLinks = true;
                o.SupportMultiDottedExtensions = false;
                o.ValidateNames = true;

                // Only an OK result continues.
                if (o.ShowDialog() == DialogResult.OK)
                {
                    // The extension is checked again because a typed name can bypass the filter.
                    // The match ignores case, so .OINS is accepted.
                    if (string.Equals(Path.GetExtension(o.FileName), ".oins", StringComparison.OrdinalIgnoreCase))
                    {
                        pInstUi.g_OpenSettingsFilename = o.FileName;

                        // The path is remembered before loading, so it is kept even if loading
                        // throws.
                        uINI.LoadInst_All(o.FileName);

                        // After loading, each window module rereads its stored settings, so every
                        // open window shows the values from the file.
                        pInstUi.SetIni_vInstUi();
                        pInstSettings.SetIni_vInstSettings();
                        pInstStartup.SetIni_vInstStartup();
                        pInstSafety.SetIni_vInstSafety();
                        pInstOhmsLaw.SetIni_vInstOhmsLaw(true);
                        pInstIv.SetIni_vIvCurve();
                    }
                    else
                        uUtility.ShowInfoMessage("Cannot open file: " + o.FileName + "\r\n\nOnly files with extension .oins can be opened.", "Open Instrument Settings");
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex);
            }
        }

        private void mnuSaveSettings_Click(object sender, EventArgs e)
        {
            showSaveSettingsDialog();
        }

        /// <summary>
        /// Saves all instrument settings to a chosen .oins file. Only the folder is remembered, so
        /// every save starts with an empty name in the last-used folder.
        /// </summary>
        private void showSaveSettingsDialog()
        {
            try
            {
                SaveFileDialog o = new SaveFileDialog();
                string s = "";

                s = uUtility.g_FileDir + "Instrument" + "\\";

                o.DefaultExt = "oins";
                o.AddExtension = true;
                o.CheckFileExists = false;
                o.CheckPathExists = true;

                // A folder remembered from an earlier save takes precedence over the default
                // location.
                if (pInstUi.g_SaveSettingsDir != "")
                {
                    o.InitialDirectory = pInstUi.g_SaveSettingsDir;
                }
                else
                {
                    o.InitialDirectory = s;

                }

                uUtility.MakeSureDirectoryExists(o.InitialDirectory);

                // The name is cleared each time, and OverwritePrompt asks before replacing an
                // existing file.
                o.FileName = "";
                o.OverwritePrompt = true;
                o.RestoreDirectory = false;
                o.Filter = "instrument settings (*.oins)|*.oins";
                o.FilterIndex = 1;
                o.CreatePrompt = false;
                o.ShowHelp = false;
                o.Title = "Save Instrument Settings";

                o.AutoUpgradeEnabled = true;
                o.DereferenceLinks = true;
                o.SupportMultiDottedExtensions = false;
                o.ValidateNames = true;

                // Cancelling saves nothing and keeps the remembered folder.
                if (o.ShowDialog() == DialogResult.OK)
                {
                    // The same case-insensitive extension check as opening, since AddExtension
                    // only adds an extension when the typed name has none.
                    if (string.Equals(Path.GetExtension(o.FileName), ".oins", StringComparison.OrdinalIgnoreCase))
                    {
                        // The folder is stored before writing, so the next save starts there even
                        // if writing fails.
                        pInstUi.g_SaveSettingsDir = Path.GetDirectoryName(o.FileName);
                        // The second argument selects a mode of uINI.SaveInst_All whose effect is
                        // not visible here.
                        uINI.SaveInst_All(o.FileName, true);
                    }
                    else
                        uUtility.ShowInfoMessage("Cannot save file: " + o.FileName + "\r\n\nOnly files with extension .oins can be saved.", "Save Instrument Settings");
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex);
            }
        }

        private void mnuExit_Click(object sender, EventArgs e)
        {
            // Goes through FormClosing, so running tests can still cancel the exit.
            Close();
        }

        //Setup menu

        private void mnuSettings_Click(object sender, EventArgs e)
        {
            // The Setup menu items open the settings, startup and safety windows with the main
            // window as owner argument.
            pInstSettings.Showform(uMain.VUi);
        }

        private void mnuStartup_Click(object sender, EventArgs e)
        {
            pInstStartup.Showform(uMain.VUi);
        }

        private void mnuSafety_Click(object sender, EventArgs e)
        {
            pInstSafety.Showform(uMain.VUi);
        }

        //Help menu

        private void mnuHelp_Click(object sender, EventArgs e)
        {
            // Opens the topic page inst_ui.html inside the compiled help file named by g_HelpFile.
            Help.ShowHelp(this, uUtility.g_HelpFile, HelpNavigator.Topic, "inst_ui.html");
        }

        //Tool Bar

        private void btnSettings_Click(object sender, EventArgs e)
        {
            // The toolbar buttons call the matching menu handlers with null arguments, which those
            // handlers do not use.
            mnuSettings_Click(null, null);
        }

        private void btnStartup_Click(object sender, EventArgs e)
        {
            mnuStartup_Click(null, null);
        }

        private void btnSafety_Click(object sender, EventArgs e)
        {
            mnuSafety_Click(null, null);
        }

        //Designer

        private Label Label3;
        /// <summary>
        /// Designer-created controls. Being private, they are reached from outside only through the
        /// setter properties above. The numeric boxes get Value assigned before their ValueChanged
        /// subscription, so the initial values never reach the handlers.
        /// </summary>
        private NumericUpDown nudCurrentLimit;
        private CheckBox chkEnableInst;
        private Button btnOpenConnection;
        private CustomMenuStrip.cusMenuStrip mstInst;
        private ToolStripMenuItem mnuFile;
        private ToolStripMenuItem mnuExit;
        private ToolStripMenuItem mnuHelp;
        private Label label6;
        private ComboBox cboResource;
        /// <summary>
        /// The container the designer uses for components. Dispose releases it when it is not null.
        /// </summary>
        private IContainer components;
        private GroupBox groupBox3;
        private Label label11;
        private Label lblReadVoltage;
        private CheckBox chkLockinTestReadEnable;
        private Label label12;
        private Label lblReadCurrent;
        private Label label16;
        private Label label15;
        private Label label14;
        private Label label13;
        private Label lblCalcPower;
        private GroupBox groupBox2;
        private Button btnSetup;
        private Label label18;
        private Label lblSetupRequired;
        private Label label4;
        private Label label5;
        private Label lblCalcResistance;
        private Label label22;
        private Label label21;
        private NumericUpDown nudLockinTestReadDelay;
        private Button btnTakeReading;
        private CheckBox chkTimedReadEnable;
        private GroupBox groupBox6;
        private GroupBox groupBox7;
        private NumericUpDown nudTimedReadRate;
        private Label label23;
        private Label label24;
        private Button btnIvCurve;
        private Button btnSendValues;
        private ToolStripMenuItem mnuSetup;
        private ToolStripMenuItem mnuSettings;
        private ToolStripMenuItem mnuStartup;
        private GroupBox grpSourceVoltage;
        private Label label20;
        private Label label10;
        private Label label2;
        private Label label8;
        private Label label7;
        private NumericUpDown nudVoltageHigh;
        private CheckBox chkVoltOutputTestLow;
        private CheckBox chkVoltOutputTestHigh;
        private NumericUpDown nudVoltageLow;
        private RadioButton radSourceCurrent;
        private RadioButton radSourceVoltage;
        private GroupBox grpSourceCurrent;
        private Label label9;
        private Label label17;
        private Label label19;
        private NumericUpDown nudVoltageLimit;
        private Label label26;
        private Label label28;
        private NumericUpDown nudCurrent;
        private CheckBox chkCurrOutputTest;
        private CustomToolStrip.cusToolStrip tstTools;
        private ToolStripButton btnSettings;
        private ToolStripButton btnStartup;
        private ToolStripLabel toolStripLabel1;
        private GroupBox groupBox4;
        private RadioButton radChannelA;
        private RadioButton radChannelB;
        private GroupBox groupBox1;
        private Button btnDetectInst;
        private Label lblOpenRequired;
        private ComboBox cboModel;
        private Label label1;
        private GroupBox groupBox5;
        private Label label25;
        private ComboBox cboProtocol;
        private Label label27;
        private Label label29;
        private NumericUpDown nudCurrentRange;
        private Label label30;
        private Label label31;
        private NumericUpDown nudVoltageRange;
        private ToolStripButton btnSafety;
        private ToolStripMenuItem mnuSafety;
        private Button btnOhmsLawCalculator;
        private ToolStripMenuItem mnuOpenSettings;
        private ToolStripMenuItem mnuSaveSettings;
        private ToolStripSeparator sepExit;
        private Button btnInstChannels;

        /// <summary>
        /// Releases designer components when disposing. The finally block makes sure base.Dispose
        /// runs even if releasing a component throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                // Managed components are released only on explicit disposal, not during
                // finalization.
                if (disposing && components != null)
                    components.Dispose();
            }
            finally
            {
                // Always runs so the base Form frees its window handle and child controls.
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Builds, positions and wires every control. BeginInit and EndInit on each numeric box let
        /// Minimum, Maximum and Value be set in any order without mid-way clamping. SuspendLayout
        /// and ResumeLayout batch layout. Checkboxes and radios get AutoCheck off, so their state
        /// changes only through code.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(vInstUi));
            this.Label3 = new Label();
            this.nudCurrentLimit = new NumericUpDown();
            this.chkEnableInst = new CheckBox();
            this.btnOpenConnection = new Button();
            this.mstInst = new CustomMenuStrip.cusMenuStrip();
            this.mnuFile = new ToolStripMenuItem();
            this.mnuOpenSettings = new ToolStripMenuItem();
            this.mnuSaveSettings = new ToolStripMenuItem();
            this.sepExit = new ToolStripSeparator();
            this.mnuExit = new ToolStripMenuItem();
            this.mnuSetup = new ToolStripMenuItem();
            this.mnuSettings = new ToolStripMenuItem();
            this.mnuStartup = new ToolStripMenuItem();
            this.mnuSafety = new ToolStripMenuItem();
            this.mnuHelp = new ToolStripMenuItem();
            this.label6 = new Label();
            this.cboResource = new ComboBox();
            this.groupBox3 = new GroupBox();
            this.btnIvCurve = new Button();
            this.btnSendValues = new Button();
            this.groupBox6 = new GroupBox();
            this.chkLockinTestReadEnable = new CheckBox();
            this.nudLockinTestReadDelay = new NumericUpDown();
            this.label21 = new Label();
            this.label22 = new Label();
            this.groupBox7 = new GroupBox();
            this.nudTimedReadRate = new NumericUpDown();
            this.label23 = new Label();
            this.label24 = new Label();
            this.chkTimedReadEnable = new CheckBox();
            this.btnTakeReading = new Button();
            this.label4 = new Label();
            this.label5 = new Label();
            this.lblCalcResistance = new Label();
            this.label16 = new Label();
            this.label15 = new Label();
            this.label14 = new Label();
            this.label13 = new Label();
            this.lblCalcPower = new Label();
            this.label11 = new Label();
            this.label12 = new Label();
            this.lblReadCurrent = new Label();
            this.lblReadVoltage = new Label();
            this.groupBox2 = new GroupBox();
            this.btnOhmsLawCalculator = new Button();
            this.groupBox4 = new GroupBox();
            this.radChannelA = new RadioButton();
            this.radChannelB = new RadioButton();
            this.groupBox1 = new GroupBox();
            this.radSourceVoltage = new RadioButton();
            this.radSourceCurrent = new RadioButton();
            this.grpSourceCurrent = new GroupBox();
            this.label30 = new Label();
            this.label31 = new Label();
            this.nudVoltageRange = new NumericUpDown();
            this.label9 = new Label();
            this.label17 = new Label();
            this.label19 = new Label();
            this.nudVoltageLimit = new NumericUpDown();
            this.label26 = new Label();
            this.label28 = new Label();
            this.nudCurrent = new NumericUpDown();
            this.chkCurrOutputTest = new CheckBox();
            this.lblSetupRequired = new Label();
            this.grpSourceVoltage = new GroupBox();
            this.label27 = new Label();
            this.label29 = new Label();
            this.nudCurrentRange = new NumericUpDown();
            this.label18 = new Label();
            this.label20 = new Label();
            this.label10 = new Label();
            this.label2 = new Label();
            this.label8 = new Label();
            this.label7 = new Label();
            this.nudVoltageHigh = new NumericUpDown();
            this.chkVoltOutputTestLow = new CheckBox();
            this.chkVoltOutputTestHigh = new CheckBox();
            this.nudVoltageLow = new NumericUpDown();
            this.btnSetup = new Button();
            this.btnInstChannels = new Button();
            this.tstTools = new CustomToolStrip.cusToolStrip();
            this.toolStripLabel1 = new ToolStripLabel();
            this.btnSettings = new ToolStripButton();
            this.btnStartup = new ToolStripButton();
            this.btnSafety = new ToolStripButton();
            this.btnDetectInst = new Button();
            this.lblOpenRequired = new Label();
            this.cboModel = new ComboBox();
            this.label1 = new Label();
            this.groupBox5 = new GroupBox();
            this.label25 = new Label();
            this.cboProtocol = new ComboBox();
            ((ISupportInitialize)(this.nudCurrentLimit)).BeginInit();
            this.mstInst.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox6.SuspendLayout();
            ((ISupportInitialize)(this.nudLockinTestReadDelay)).BeginInit();
            this.groupBox7.SuspendLayout();
            ((ISupportInitialize)(this.nudTimedReadRate)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.grpSourceCurrent.SuspendLayout();
            ((ISupportInitialize)(this.nudVoltageRange)).BeginInit();
            ((ISupportInitialize)(this.nudVoltageLimit)).BeginInit();
            ((ISupportInitialize)(this.nudCurrent)).BeginInit();
            this.grpSourceVoltage.SuspendLayout();
            ((ISupportInitialize)(this.nudCurrentRange)).BeginInit();
            ((ISupportInitialize)(this.nudVoltageHigh)).BeginInit();
            ((ISupportInitialize)(this.nudVoltageLow)).BeginInit();
            this.tstTools.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.SuspendLayout();
            // 
            // Label3
            // 
            this.Label3.AutoSize = true;
            this.Label3.Location = new Point(11, 109);
            this.Label3.Name = "Label3";
            this.Label3.Size = new Size(65, 13);
            this.Label3.TabIndex = 9;
            this.Label3.Text = "Current Limit";
            // 
            // nudCurrentLimit
            // 
            this.nudCurrentLimit.DecimalPlaces = 6;
            this.nudCurrentLimit.Increment = new decimal(new int[] { 1, 0, 0, 393216 });
            this.nudCurrentLimit.Location = new Point(14, 125);
            this.nudCurrentLimit.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.nudCurrentLimit.Minimum = new decimal(new int[] { 1, 0, 0, 393216 });
            this.nudCurrentLimit.Name = "nudCurrentLimit";
            this.nudCurrentLimit.Size = new Size(100, 20);
            this.nudCurrentLimit.TabIndex = 10;
            this.nudCurrentLimit.TextAlign = HorizontalAlignment.Right;
            this.nudCurrentLimit.UpDownAlign = LeftRightAlignment.Left;
            this.nudCurrentLimit.Value = new decimal(new int[] { 100000, 0, 0, 65536 });
            this.nudCurrentLimit.ValueChanged += new EventHandler(this.nudCurrentLimit_ValueChanged);
            // 
            // chkEnableInst
            // 
            this.chkEnableInst.AutoCheck = false;
            this.chkEnableInst.AutoSize = true;
            this.chkEnableInst.Location = new Point(13, 99);
            this.chkEnableInst.Name = "chkEnableInst";
            this.chkEnableInst.Size = new Size(111, 17);
            this.chkEnableInst.TabIndex = 4;
            this.chkEnableInst.Text = "Enable Instrument";
            this.chkEnableInst.UseVisualStyleBackColor = true;
            this.chkEnableInst.Click += new EventHandler(this.chkEnableInst_Click);
            // 
            // btnOpenConnection
            // 
            this.btnOpenConnection.Location = new Point(131, 95);
            this.btnOpenConnection.Name = "btnOpenConnection";
            this.btnOpenConnection.Size = new Size(110, 23);
            this.btnOpenConnection.TabIndex = 5;
            this.btnOpenConnection.Text = "Open Connection";
            this.btnOpenConnection.UseVisualStyleBackColor = true;
            this.btnOpenConnection.Click += new EventHandler(this.btnOpenConnection_Click);
            // 
            // mstInst
            // 
            this.mstInst.Items.AddRange(new ToolStripItem[] { this.mnuFile, this.mnuSetup, this.mnuHelp });
            this.mstInst.Location = new Point(0, 0);
            this.mstInst.Name = "mstInst";
            this.mstInst.Size = new Size(383, 24);
            this.mstInst.TabIndex = 0;
            this.mstInst.Text = "MenuStrip1";
            // 
            // mnuFile
            // 
            this.mnuFile.DropDownItems.AddRange(new ToolStripItem[] { this.mnuOpenSettings, this.mnuSaveSettings, this.sepExit, this.mnuExit });
            this.mnuFile.Name = "mnuFile";
            this.mnuFile.Size = new Size(37, 20);
            this.mnuFile.Text = "&File";
            // 
            // mnuOpenSettings
            // 
            this.mnuOpenSettings.Name = "mnuOpenSettings";
            this.mnuOpenSettings.Size = new Size(148, 22);
            this.mnuOpenSettings.Text = "&Open Settings";
            this.mnuOpenSettings.Click += new EventHandler(this.mnuOpenSettings_Click);
            // 
            // mnuSaveSettings
            // 
            this.mnuSaveSettings.Name = "mnuSaveSettings";
            this.mnuSaveSettings.Size = new Size(148, 22);
            this.mnuSaveSettings.Text = "&Save Settings";
            this.mnuSaveSettings.Click += new EventHandler(this.mnuSaveSettings_Click);
            // 
            // sepExit
            // 
            this.sepExit.Name = "sepExit";
            this.sepExit.Size = new Size(145, 6);
            // 
            // mnuExit
            // 
            this.mnuExit.Name = "mnuExit";
            this.mnuExit.Size = new Size(148, 22);
            this.mnuExit.Text = "E&xit";
            this.mnuExit.Click += new EventHandler(this.mnuExit_Click);
            // 
            // mnuSetup
            // 
            this.mnuSetup.DropDownItems.AddRange(new ToolStripItem[] { this.mnuSettings, this.mnuStartup, this.mnuSafety });
            this.mnuSetup.Name = "mnuSetup";
            this.mnuSetup.Size = new Size(49, 20);
            this.mnuSetup.Text = "&Setup";
            // 
            // mnuSettings
            // 
            this.mnuSettings.Name = "mnuSettings";
            this.mnuSettings.Size = new Size(116, 22);
            this.mnuSettings.Text = "&Settings";
            this.mnuSettings.Click += new EventHandler(this.mnuSettings_Click);
            // 
            // mnuStartup
            // 
            this.mnuStartup.Name = "mnuStartup";
            this.mnuStartup.Size = new Size(116, 22);
            this.mnuStartup.Text = "Start&up";
            this.mnuStartup.Click += new EventHandler(this.mnuStartup_Click);
            // 
            // mnuSafety
            // 
            this.mnuSafety.Name = "mnuSafety";
            this.mnuSafety.Size = new Size(116, 22);
            this.mnuSafety.Text = "Sa&fety";
            this.mnuSafety.Click += new EventHandler(this.mnuSafety_Click);
            // 
            // mnuHelp
            // 
            this.mnuHelp.Name = "mnuHelp";
            this.mnuHelp.Size = new Size(44, 20);
            this.mnuHelp.Text = "&Help";
            this.mnuHelp.Click += new EventHandler(this.mnuHelp_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(128, 52);
            this.label6.Name = "label6";
            this.label6.Size = new Size(144, 13);
            this.label6.TabIndex = 1;
            this.label6.Text = "Select Connected Instrument";
            // 
            // cboResource
            // 
            this.cboResource.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboResource.FormattingEnabled = true;
            this.cboResource.Location = new Point(132, 68);
            this.cboResource.Name = "cboResource";
            this.cboResource.Size = new Size(240, 21);
            this.cboResource.TabIndex = 3;
            this.cboResource.SelectionChangeCommitted += new EventHandler(this.cboResource_SelectionChangeCommitted);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.btnIvCurve);
            this.groupBox3.Controls.Add(this.btnSendValues);
            this.groupBox3.Controls.Add(this.groupBox6);
            this.groupBox3.Controls.Add(this.groupBox7);
            this.groupBox3.Controls.Add(this.btnTakeReading);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.lblCalcResistance);
            this.groupBox3.Controls.Add(this.label16);
            this.groupBox3.Controls.Add(this.label15);
            this.groupBox3.Controls.Add(this.label14);
            this.groupBox3.Controls.Add(this.label13);
            this.groupBox3.Controls.Add(this.lblCalcPower);
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this.label12);
            this.groupBox3.Controls.Add(this.lblReadCurrent);
            this.groupBox3.Controls.Add(this.lblReadVoltage);
            this.groupBox3.Location = new Point(12, 519);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(359, 206);
            this.groupBox3.TabIndex = 9;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Measurement Readings";
            // 
            // btnIvCurve
            // 
            this.btnIvCurve.Location = new Point(257, 93);
            this.btnIvCurve.Name = "btnIvCurve";
            this.btnIvCurve.Size = new Size(90, 23);
            this.btnIvCurve.TabIndex = 4;
            this.btnIvCurve.Text = "IV Curve";
            this.btnIvCurve.UseVisualStyleBackColor = true;
            this.btnIvCurve.Click += new EventHandler(this.btnIvCurve_Click);
            // 
            // btnSendValues
            // 
            this.btnSendValues.Location = new Point(257, 58);
            this.btnSendValues.Name = "btnSendValues";
            this.btnSendValues.Size = new Size(90, 23);
            this.btnSendValues.TabIndex = 3;
            this.btnSendValues.Text = "Send Values";
            this.btnSendValues.UseVisualStyleBackColor = true;
            this.btnSendValues.Click += new EventHandler(this.btnSendValues_Click);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.chkLockinTestReadEnable);
            this.groupBox6.Controls.Add(this.nudLockinTestReadDelay);
            this.groupBox6.Controls.Add(this.label21);
            this.groupBox6.Controls.Add(this.label22);
            this.groupBox6.Location = new Point(121, 24);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new Size(130, 92);
            this.groupBox6.TabIndex = 1;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Lock-in Test";
            // 
            // chkLockinTestReadEnable
            // 
            this.chkLockinTestReadEnable.AutoCheck = false;
            this.chkLockinTestReadEnable.AutoSize = true;
            this.chkLockinTestReadEnable.Location = new Point(11, 19);
            this.chkLockinTestReadEnable.Name = "chkLockinTestReadEnable";
            this.chkLockinTestReadEnable.Size = new Size(109, 17);
            this.chkLockinTestReadEnable.TabIndex = 0;
            this.chkLockinTestReadEnable.Text = "Enable (1Hz max)";
            this.chkLockinTestReadEnable.UseVisualStyleBackColor = true;
            this.chkLockinTestReadEnable.Click += new EventHandler(this.chkLockinTestReadEnable_Click);
            // 
            // nudLockinTestReadDelay
            // 
            this.nudLockinTestReadDelay.Cursor = Cursors.Default;
            this.nudLockinTestReadDelay.Location = new Point(11, 60);
            this.nudLockinTestReadDelay.Name = "nudLockinTestReadDelay";
            this.nudLockinTestReadDelay.Size = new Size(40, 20);
            this.nudLockinTestReadDelay.TabIndex = 2;
            this.nudLockinTestReadDelay.TextAlign = HorizontalAlignment.Right;
            this.nudLockinTestReadDelay.UpDownAlign = LeftRightAlignment.Left;
            this.nudLockinTestReadDelay.Value = new decimal(new int[] { 100, 0, 0, 0 });
            this.nudLockinTestReadDelay.ValueChanged += new EventHandler(this.nudLockinTestReadDelay_ValueChanged);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new Point(8, 44);
            this.label21.Name = "label21";
            this.label21.Size = new Size(63, 13);
            this.label21.TabIndex = 1;
            this.label21.Text = "Read Delay";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new Point(54, 62);
            this.label22.Name = "label22";
            this.label22.Size = new Size(40, 13);
            this.label22.TabIndex = 3;
            this.label22.Text = "images";
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.nudTimedReadRate);
            this.groupBox7.Controls.Add(this.label23);
            this.groupBox7.Controls.Add(this.label24);
            this.groupBox7.Controls.Add(this.chkTimedReadEnable);
            this.groupBox7.Location = new Point(11, 24);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new Size(104, 92);
            this.groupBox7.TabIndex = 0;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Timed";
            // 
            // nudTimedReadRate
            // 
            this.nudTimedReadRate.Cursor = Cursors.Default;
            this.nudTimedReadRate.Location = new Point(11, 60);
            this.nudTimedReadRate.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
            this.nudTimedReadRate.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudTimedReadRate.Name = "nudTimedReadRate";
            this.nudTimedReadRate.Size = new Size(40, 20);
            this.nudTimedReadRate.TabIndex = 2;
            this.nudTimedReadRate.TextAlign = HorizontalAlignment.Right;
            this.nudTimedReadRate.UpDownAlign = LeftRightAlignment.Left;
            this.nudTimedReadRate.Value = new decimal(new int[] { 2, 0, 0, 0 });
            this.nudTimedReadRate.ValueChanged += new EventHandler(this.nudTimedReadRate_ValueChanged);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new Point(8, 44);
            this.label23.Name = "label23";
            this.label23.Size = new Size(73, 13);
            this.label23.TabIndex = 1;
            this.label23.Text = "Reading Rate";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new Point(54, 62);
            this.label24.Name = "label24";
            this.label24.Size = new Size(42, 13);
            this.label24.TabIndex = 3;
            this.label24.Text = "per sec";
            // 
            // chkTimedReadEnable
            // 
            this.chkTimedReadEnable.AutoCheck = false;
            this.chkTimedReadEnable.AutoSize = true;
            this.chkTimedReadEnable.Location = new Point(11, 19);
            this.chkTimedReadEnable.Name = "chkTimedReadEnable";
            this.chkTimedReadEnable.Size = new Size(59, 17);
            this.chkTimedReadEnable.TabIndex = 0;
            this.chkTimedReadEnable.Text = "Enable";
            this.chkTimedReadEnable.UseVisualStyleBackColor = true;
            this.chkTimedReadEnable.Click += new EventHandler(this.chkTimedReadEnable_Click);
            // 
            // btnTakeReading
            // 
            this.btnTakeReading.Location = new Point(257, 29);
            this.btnTakeReading.Name = "btnTakeReading";
            this.btnTakeReading.Size = new Size(90, 23);
            this.btnTakeReading.TabIndex = 2;
            this.btnTakeReading.Text = "Take Reading";
            this.btnTakeReading.UseVisualStyleBackColor = true;
            this.btnTakeReading.Click += new EventHandler(this.btnTakeReading_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(322, 179);
            this.label4.Name = "label4";
            this.label4.Size = new Size(29, 13);
            this.label4.TabIndex = 16;
            this.label4.Text = "Ohm";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(177, 162);
            this.label5.Name = "label5";
            this.label5.Size = new Size(60, 13);
            this.label5.TabIndex = 13;
            this.label5.Text = "Resistance";
            // 
            // lblCalcResistance
            // 
            this.lblCalcResistance.BackColor = Color.Black;
            this.lblCalcResistance.BorderStyle = BorderStyle.Fixed3D;
            this.lblCalcResistance.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblCalcResistance.ForeColor = Color.FromArgb(128, 255, 128);
            this.lblCalcResistance.Location = new Point(180, 175);
            this.lblCalcResistance.Name = "lblCalcResistance";
            this.lblCalcResistance.Size = new Size(140, 20);
            this.lblCalcResistance.TabIndex = 14;
            this.lblCalcResistance.Text = "100.348";
            this.lblCalcResistance.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new Point(322, 141);
            this.label16.Name = "label16";
            this.label16.Size = new Size(24, 13);
            this.label16.TabIndex = 15;
            this.label16.Text = "uW";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new Point(153, 179);
            this.label15.Name = "label15";
            this.label15.Size = new Size(14, 13);
            this.label15.TabIndex = 10;
            this.label15.Text = "V";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new Point(153, 141);
            this.label14.Name = "label14";
            this.label14.Size = new Size(22, 13);
            this.label14.TabIndex = 9;
            this.label14.Text = "mA";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new Point(177, 124);
            this.label13.Name = "label13";
            this.label13.Size = new Size(37, 13);
            this.label13.TabIndex = 11;
            this.label13.Text = "Power";
            // 
            // lblCalcPower
            // 
            this.lblCalcPower.BackColor = Color.Black;
            this.lblCalcPower.BorderStyle = BorderStyle.Fixed3D;
            this.lblCalcPower.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblCalcPower.ForeColor = Color.FromArgb(128, 255, 128);
            this.lblCalcPower.Location = new Point(180, 137);
            this.lblCalcPower.Name = "lblCalcPower";
            this.lblCalcPower.Size = new Size(140, 20);
            this.lblCalcPower.TabIndex = 12;
            this.lblCalcPower.Text = "1245.430";
            this.lblCalcPower.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new Point(8, 162);
            this.label11.Name = "label11";
            this.label11.Size = new Size(43, 13);
            this.label11.TabIndex = 7;
            this.label11.Text = "Voltage";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new Point(8, 124);
            this.label12.Name = "label12";
            this.label12.Size = new Size(41, 13);
            this.label12.TabIndex = 5;
            this.label12.Text = "Current";
            // 
            // lblReadCurrent
            // 
            this.lblReadCurrent.BackColor = Color.Black;
            this.lblReadCurrent.BorderStyle = BorderStyle.Fixed3D;
            this.lblReadCurrent.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblReadCurrent.ForeColor = Color.FromArgb(128, 255, 128);
            this.lblReadCurrent.Location = new Point(11, 137);
            this.lblReadCurrent.Name = "lblReadCurrent";
            this.lblReadCurrent.Size = new Size(140, 20);
            this.lblReadCurrent.TabIndex = 6;
            this.lblReadCurrent.Text = "0.0584";
            this.lblReadCurrent.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblReadVoltage
            // 
            this.lblReadVoltage.BackColor = Color.Black;
            this.lblReadVoltage.BorderStyle = BorderStyle.Fixed3D;
            this.lblReadVoltage.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblReadVoltage.ForeColor = Color.FromArgb(128, 255, 128);
            this.lblReadVoltage.Location = new Point(11, 175);
            this.lblReadVoltage.Name = "lblReadVoltage";
            this.lblReadVoltage.Size = new Size(140, 20);
            this.lblReadVoltage.TabIndex = 8;
            this.lblReadVoltage.Text = "10.040";
            this.lblReadVoltage.TextAlign = ContentAlignment.MiddleRight;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnOhmsLawCalculator);
            this.groupBox2.Controls.Add(this.groupBox4);
            this.groupBox2.Controls.Add(this.groupBox1);
            this.groupBox2.Controls.Add(this.grpSourceCurrent);
            this.groupBox2.Controls.Add(this.lblSetupRequired);
            this.groupBox2.Controls.Add(this.grpSourceVoltage);
            this.groupBox2.Controls.Add(this.btnSetup);
            this.groupBox2.Location = new Point(12, 213);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(359, 295);
            this.groupBox2.TabIndex = 8;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Source Settings";
            // 
            // btnOhmsLawCalculator
            // 
            this.btnOhmsLawCalculator.Location = new Point(197, 24);
            this.btnOhmsLawCalculator.Name = "btnOhmsLawCalculator";
            this.btnOhmsLawCalculator.Size = new Size(130, 23);
            this.btnOhmsLawCalculator.TabIndex = 6;
            this.btnOhmsLawCalculator.Text = "Ohm's Law Calculator";
            this.btnOhmsLawCalculator.UseVisualStyleBackColor = true;
            this.btnOhmsLawCalculator.Click += new EventHandler(this.btnOhmsLawCalculator_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.radChannelA);
            this.groupBox4.Controls.Add(this.radChannelB);
            this.groupBox4.Location = new Point(97, 24);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new Size(94, 70);
            this.groupBox4.TabIndex = 1;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Channel";
            // 
            // radChannelA
            // 
            this.radChannelA.AutoCheck = false;
            this.radChannelA.AutoSize = true;
            this.radChannelA.Location = new Point(11, 19);
            this.radChannelA.Name = "radChannelA";
            this.radChannelA.Size = new Size(32, 17);
            this.radChannelA.TabIndex = 0;
            this.radChannelA.TabStop = true;
            this.radChannelA.Text = "A";
            this.radChannelA.UseVisualStyleBackColor = true;
            this.radChannelA.Click += new EventHandler(this.radChannelA_Click);
            // 
            // radChannelB
            // 
            this.radChannelB.AutoCheck = false;
            this.radChannelB.AutoSize = true;
            this.radChannelB.Location = new Point(11, 42);
            this.radChannelB.Name = "radChannelB";
            this.radChannelB.Size = new Size(32, 17);
            this.radChannelB.TabIndex = 1;
            this.radChannelB.TabStop = true;
            this.radChannelB.Text = "B";
            this.radChannelB.UseVisualStyleBackColor = true;
            this.radChannelB.Click += new EventHandler(this.radChannelB_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radSourceVoltage);
            this.groupBox1.Controls.Add(this.radSourceCurrent);
            this.groupBox1.Location = new Point(11, 24);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(80, 70);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Sourcing";
            // 
            // radSourceVoltage
            // 
            this.radSourceVoltage.AutoCheck = false;
            this.radSourceVoltage.AutoSize = true;
            this.radSourceVoltage.Location = new Point(11, 19);
            this.radSourceVoltage.Name = "radSourceVoltage";
            this.radSourceVoltage.Size = new Size(61, 17);
            this.radSourceVoltage.TabIndex = 0;
            this.radSourceVoltage.TabStop = true;
            this.radSourceVoltage.Text = "Voltage";
            this.radSourceVoltage.UseVisualStyleBackColor = true;
            this.radSourceVoltage.Click += new EventHandler(this.radSourceVoltage_Click);
            // 
            // radSourceCurrent
            // 
            this.radSourceCurrent.AutoCheck = false;
            this.radSourceCurrent.AutoSize = true;
            this.radSourceCurrent.Location = new Point(11, 42);
            this.radSourceCurrent.Name = "radSourceCurrent";
            this.radSourceCurrent.Size = new Size(59, 17);
            this.radSourceCurrent.TabIndex = 1;
            this.radSourceCurrent.TabStop = true;
            this.radSourceCurrent.Text = "Current";
            this.radSourceCurrent.UseVisualStyleBackColor = true;
            this.radSourceCurrent.Click += new EventHandler(this.radSourceCurrent_Click);
            // 
            // grpSourceCurrent
            // 
            this.grpSourceCurrent.Controls.Add(this.label30);
            this.grpSourceCurrent.Controls.Add(this.label31);
            this.grpSourceCurrent.Controls.Add(this.nudVoltageRange);
            this.grpSourceCurrent.Controls.Add(this.label9);
            this.grpSourceCurrent.Controls.Add(this.label17);
            this.grpSourceCurrent.Controls.Add(this.label19);
            this.grpSourceCurrent.Controls.Add(this.nudVoltageLimit);
            this.grpSourceCurrent.Controls.Add(this.label26);
            this.grpSourceCurrent.Controls.Add(this.label28);
            this.grpSourceCurrent.Controls.Add(this.nudCurrent);
            this.grpSourceCurrent.Controls.Add(this.chkCurrOutputTest);
            this.grpSourceCurrent.Location = new Point(11, 100);
            this.grpSourceCurrent.Name = "grpSourceCurrent";
            this.grpSourceCurrent.Size = new Size(180, 154);
            this.grpSourceCurrent.TabIndex = 3;
            this.grpSourceCurrent.TabStop = false;
            this.grpSourceCurrent.Text = "Source Current";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new Point(97, 124);
            this.label30.Name = "label30";
            this.label30.Size = new Size(14, 13);
            this.label30.TabIndex = 10;
            this.label30.Text = "V";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new Point(11, 106);
            this.label31.Name = "label31";
            this.label31.Size = new Size(78, 13);
            this.label31.TabIndex = 8;
            this.label31.Text = "Voltage Range";
            // 
            // nudVoltageRange
            // 
            this.nudVoltageRange.DecimalPlaces = 3;
            this.nudVoltageRange.Increment = new decimal(new int[] { 1, 0, 0, 393216 });
            this.nudVoltageRange.Location = new Point(14, 122);
            this.nudVoltageRange.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.nudVoltageRange.Minimum = new decimal(new int[] { 1, 0, 0, 393216 });
            this.nudVoltageRange.Name = "nudVoltageRange";
            this.nudVoltageRange.Size = new Size(80, 20);
            this.nudVoltageRange.TabIndex = 9;
            this.nudVoltageRange.TextAlign = HorizontalAlignment.Right;
            this.nudVoltageRange.UpDownAlign = LeftRightAlignment.Left;
            this.nudVoltageRange.Value = new decimal(new int[] { 100000, 0, 0, 65536 });
            this.nudVoltageRange.ValueChanged += new EventHandler(this.nudVoltageRange_ValueChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new Point(97, 83);
            this.label9.Name = "label9";
            this.label9.Size = new Size(14, 13);
            this.label9.TabIndex = 7;
            this.label9.Text = "V";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new Point(138, 20);
            this.label17.Name = "label17";
            this.label17.Size = new Size(39, 13);
            this.label17.TabIndex = 1;
            this.label17.Text = "Output";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new Point(11, 65);
            this.label19.Name = "label19";
            this.label19.Size = new Size(67, 13);
            this.label19.TabIndex = 5;
            this.label19.Text = "Voltage Limit";
            // 
            // nudVoltageLimit
            // 
            this.nudVoltageLimit.DecimalPlaces = 3;
            this.nudVoltageLimit.Increment = new decimal(new int[] { 1, 0, 0, 393216 });
            this.nudVoltageLimit.Location = new Point(14, 81);
            this.nudVoltageLimit.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.nudVoltageLimit.Minimum = new decimal(new int[] { 1, 0, 0, 393216 });
            this.nudVoltageLimit.Name = "nudVoltageLimit";
            this.nudVoltageLimit.Size = new Size(80, 20);
            this.nudVoltageLimit.TabIndex = 6;
            this.nudVoltageLimit.TextAlign = HorizontalAlignment.Right;
            this.nudVoltageLimit.UpDownAlign = LeftRightAlignment.Left;
            this.nudVoltageLimit.Value = new decimal(new int[] { 100000, 0, 0, 65536 });
            this.nudVoltageLimit.ValueChanged += new EventHandler(this.nudVoltageLimit_ValueChanged);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new Point(117, 39);
            this.label26.Name = "label26";
            this.label26.Size = new Size(22, 13);
            this.label26.TabIndex = 3;
            this.label26.Text = "mA";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new Point(11, 21);
            this.label28.Name = "label28";
            this.label28.Size = new Size(41, 13);
            this.label28.TabIndex = 0;
            this.label28.Text = "Current";
            // 
            // nudCurrent
            // 
            this.nudCurrent.DecimalPlaces = 6;
            this.nudCurrent.Location = new Point(14, 37);
            this.nudCurrent.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.nudCurrent.Minimum = new decimal(new int[] { 10000, 0, 0, int.MinValue });
            this.nudCurrent.Name = "nudCurrent";
            this.nudCurrent.Size = new Size(100, 20);
            this.nudCurrent.TabIndex = 2;
            this.nudCurrent.TextAlign = HorizontalAlignment.Right;
            this.nudCurrent.UpDownAlign = LeftRightAlignment.Left;
            this.nudCurrent.Value = new decimal(new int[] { 10000000, 0, 0, 196608 });
            this.nudCurrent.ValueChanged += new EventHandler(this.nudCurrent_ValueChanged);
            // 
            // chkCurrOutputTest
            // 
            this.chkCurrOutputTest.AutoCheck = false;
            this.chkCurrOutputTest.AutoSize = true;
            this.chkCurrOutputTest.Location = new Point(149, 39);
            this.chkCurrOutputTest.Name = "chkCurrOutputTest";
            this.chkCurrOutputTest.Size = new Size(15, 14);
            this.chkCurrOutputTest.TabIndex = 4;
            this.chkCurrOutputTest.UseVisualStyleBackColor = true;
            this.chkCurrOutputTest.Click += new EventHandler(this.chkCurrOutputTest_Click);
            // 
            // lblSetupRequired
            // 
            this.lblSetupRequired.AutoSize = true;
            this.lblSetupRequired.ForeColor = Color.FromArgb(192, 0, 0);
            this.lblSetupRequired.Location = new Point(127, 265);
            this.lblSetupRequired.Name = "lblSetupRequired";
            this.lblSetupRequired.Size = new Size(88, 13);
            this.lblSetupRequired.TabIndex = 5;
            this.lblSetupRequired.Text = "* Setup Required";
            // 
            // grpSourceVoltage
            // 
            this.grpSourceVoltage.Controls.Add(this.label27);
            this.grpSourceVoltage.Controls.Add(this.label29);
            this.grpSourceVoltage.Controls.Add(this.nudCurrentRange);
            this.grpSourceVoltage.Controls.Add(this.label18);
            this.grpSourceVoltage.Controls.Add(this.label20);
            this.grpSourceVoltage.Controls.Add(this.Label3);
            this.grpSourceVoltage.Controls.Add(this.nudCurrentLimit);
            this.grpSourceVoltage.Controls.Add(this.label10);
            this.grpSourceVoltage.Controls.Add(this.label2);
            this.grpSourceVoltage.Controls.Add(this.label8);
            this.grpSourceVoltage.Controls.Add(this.label7);
            this.grpSourceVoltage.Controls.Add(this.nudVoltageHigh);
            this.grpSourceVoltage.Controls.Add(this.chkVoltOutputTestLow);
            this.grpSourceVoltage.Controls.Add(this.chkVoltOutputTestHigh);
            this.grpSourceVoltage.Controls.Add(this.nudVoltageLow);
            this.grpSourceVoltage.Location = new Point(197, 53);
            this.grpSourceVoltage.Name = "grpSourceVoltage";
            this.grpSourceVoltage.Size = new Size(150, 201);
            this.grpSourceVoltage.TabIndex = 2;
            this.grpSourceVoltage.TabStop = false;
            this.grpSourceVoltage.Text = "Source Voltage";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new Point(117, 171);
            this.label27.Name = "label27";
            this.label27.Size = new Size(22, 13);
            this.label27.TabIndex = 14;
            this.label27.Text = "mA";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new Point(11, 153);
            this.label29.Name = "label29";
            this.label29.Size = new Size(76, 13);
            this.label29.TabIndex = 12;
            this.label29.Text = "Current Range";
            // 
            // nudCurrentRange
            // 
            this.nudCurrentRange.DecimalPlaces = 6;
            this.nudCurrentRange.Increment = new decimal(new int[] { 1, 0, 0, 393216 });
            this.nudCurrentRange.Location = new Point(14, 169);
            this.nudCurrentRange.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.nudCurrentRange.Minimum = new decimal(new int[] { 1, 0, 0, 393216 });
            this.nudCurrentRange.Name = "nudCurrentRange";
            this.nudCurrentRange.Size = new Size(100, 20);
            this.nudCurrentRange.TabIndex = 13;
            this.nudCurrentRange.TextAlign = HorizontalAlignment.Right;
            this.nudCurrentRange.UpDownAlign = LeftRightAlignment.Left;
            this.nudCurrentRange.Value = new decimal(new int[] { 100000, 0, 0, 65536 });
            this.nudCurrentRange.ValueChanged += new EventHandler(this.nudCurrentRange_ValueChanged);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new Point(117, 127);
            this.label18.Name = "label18";
            this.label18.Size = new Size(22, 13);
            this.label18.TabIndex = 11;
            this.label18.Text = "mA";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new Point(109, 21);
            this.label20.Name = "label20";
            this.label20.Size = new Size(39, 13);
            this.label20.TabIndex = 3;
            this.label20.Text = "Output";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new Point(95, 83);
            this.label10.Name = "label10";
            this.label10.Size = new Size(14, 13);
            this.label10.TabIndex = 7;
            this.label10.Text = "V";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(95, 39);
            this.label2.Name = "label2";
            this.label2.Size = new Size(14, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "V";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new Point(11, 65);
            this.label8.Name = "label8";
            this.label8.Size = new Size(66, 13);
            this.label8.TabIndex = 5;
            this.label8.Text = "Low Voltage";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(11, 21);
            this.label7.Name = "label7";
            this.label7.Size = new Size(68, 13);
            this.label7.TabIndex = 0;
            this.label7.Text = "High Voltage";
            // 
            // nudVoltageHigh
            // 
            this.nudVoltageHigh.DecimalPlaces = 3;
            this.nudVoltageHigh.Location = new Point(14, 37);
            this.nudVoltageHigh.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.nudVoltageHigh.Minimum = new decimal(new int[] { 10000, 0, 0, int.MinValue });
            this.nudVoltageHigh.Name = "nudVoltageHigh";
            this.nudVoltageHigh.Size = new Size(80, 20);
            this.nudVoltageHigh.TabIndex = 1;
            this.nudVoltageHigh.TextAlign = HorizontalAlignment.Right;
            this.nudVoltageHigh.UpDownAlign = LeftRightAlignment.Left;
            this.nudVoltageHigh.Value = new decimal(new int[] { 10000000, 0, 0, 196608 });
            this.nudVoltageHigh.ValueChanged += new EventHandler(this.nudVoltageHigh_ValueChanged);
            // 
            // chkVoltOutputTestLow
            // 
            this.chkVoltOutputTestLow.AutoCheck = false;
            this.chkVoltOutputTestLow.AutoSize = true;
            this.chkVoltOutputTestLow.Location = new Point(120, 84);
            this.chkVoltOutputTestLow.Name = "chkVoltOutputTestLow";
            this.chkVoltOutputTestLow.Size = new Size(15, 14);
            this.chkVoltOutputTestLow.TabIndex = 8;
            this.chkVoltOutputTestLow.UseVisualStyleBackColor = true;
            this.chkVoltOutputTestLow.Click += new EventHandler(this.chkVoltOutputTestLow_Click);
            // 
            // chkVoltOutputTestHigh
            // 
            this.chkVoltOutputTestHigh.AutoCheck = false;
            this.chkVoltOutputTestHigh.AutoSize = true;
            this.chkVoltOutputTestHigh.Location = new Point(120, 40);
            this.chkVoltOutputTestHigh.Name = "chkVoltOutputTestHigh";
            this.chkVoltOutputTestHigh.Size = new Size(15, 14);
            this.chkVoltOutputTestHigh.TabIndex = 4;
            this.chkVoltOutputTestHigh.UseVisualStyleBackColor = true;
            this.chkVoltOutputTestHigh.Click += new EventHandler(this.chkVoltOutputTestHigh_Click);
            // 
            // nudVoltageLow
            // 
            this.nudVoltageLow.DecimalPlaces = 3;
            this.nudVoltageLow.Location = new Point(14, 81);
            this.nudVoltageLow.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.nudVoltageLow.Minimum = new decimal(new int[] { 10000, 0, 0, int.MinValue });
            this.nudVoltageLow.Name = "nudVoltageLow";
            this.nudVoltageLow.Size = new Size(80, 20);
            this.nudVoltageLow.TabIndex = 6;
            this.nudVoltageLow.TextAlign = HorizontalAlignment.Right;
            this.nudVoltageLow.UpDownAlign = LeftRightAlignment.Left;
            this.nudVoltageLow.Value = new decimal(new int[] { 10000000, 0, 0, 196608 });
            this.nudVoltageLow.ValueChanged += new EventHandler(this.nudVoltageLow_ValueChanged);
            // 
            // btnSetup
            // 
            this.btnSetup.Location = new Point(11, 260);
            this.btnSetup.Name = "btnSetup";
            this.btnSetup.Size = new Size(110, 23);
            this.btnSetup.TabIndex = 4;
            this.btnSetup.Text = "Setup Instrument";
            this.btnSetup.UseVisualStyleBackColor = true;
            this.btnSetup.Click += new EventHandler(this.btnSetup_Click);
            // 
            // btnInstChannels
            // 
            this.btnInstChannels.Location = new Point(251, 179);
            this.btnInstChannels.Name = "btnInstChannels";
            this.btnInstChannels.Size = new Size(120, 23);
            this.btnInstChannels.TabIndex = 10;
            this.btnInstChannels.Text = "Series 2230 Settings";
            this.btnInstChannels.UseVisualStyleBackColor = true;
            this.btnInstChannels.Click += new EventHandler(this.btnInstChannels_Click);
            // 
            // tstTools
            // 
            this.tstTools.GripStyle = ToolStripGripStyle.Hidden;
            this.tstTools.Items.AddRange(new ToolStripItem[] { this.toolStripLabel1, this.btnSettings, this.btnStartup, this.btnSafety });
            this.tstTools.Location = new Point(0, 24);
            this.tstTools.Name = "tstTools";
            this.tstTools.Size = new Size(383, 25);
            this.tstTools.TabIndex = 1;
            this.tstTools.Text = "ToolStrip1";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Margin = new Padding(10, 1, 0, 2);
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new Size(37, 22);
            this.toolStripLabel1.Text = "Setup";
            // 
            // btnSettings
            // 
            this.btnSettings.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btnSettings.Image = ((Image)(resources.GetObject("btnSettings.Image")));
            this.btnSettings.ImageScaling = ToolStripItemImageScaling.None;
            this.btnSettings.ImageTransparentColor = Color.White;
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.Size = new Size(23, 22);
            this.btnSettings.ToolTipText = "instrument settings";
            this.btnSettings.Click += new EventHandler(this.btnSettings_Click);
            // 
            // btnStartup
            // 
            this.btnStartup.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btnStartup.Image = ((Image)(resources.GetObject("btnStartup.Image")));
            this.btnStartup.ImageScaling = ToolStripItemImageScaling.None;
            this.btnStartup.ImageTransparentColor = Color.White;
            this.btnStartup.Name = "btnStartup";
            this.btnStartup.Size = new Size(23, 22);
            this.btnStartup.ToolTipText = "instrument startup";
            this.btnStartup.Click += new EventHandler(this.btnStartup_Click);
            // 
            // btnSafety
            // 
            this.btnSafety.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btnSafety.Image = ((Image)(resources.GetObject("btnSafety.Image")));
            this.btnSafety.ImageScaling = ToolStripItemImageScaling.None;
            this.btnSafety.ImageTransparentColor = Color.White;
            this.btnSafety.Name = "btnSafety";
            this.btnSafety.Size = new Size(23, 22);
            this.btnSafety.ToolTipText = "instrument safety";
            this.btnSafety.Click += new EventHandler(this.btnSafety_Click);
            // 
            // btnDetectInst
            // 
            this.btnDetectInst.Location = new Point(12, 67);
            this.btnDetectInst.Name = "btnDetectInst";
            this.btnDetectInst.Size = new Size(110, 23);
            this.btnDetectInst.TabIndex = 2;
            this.btnDetectInst.Text = "Detect Instruments";
            this.btnDetectInst.UseVisualStyleBackColor = true;
            this.btnDetectInst.Click += new EventHandler(this.btnDetectInst_Click);
            // 
            // lblOpenRequired
            // 
            this.lblOpenRequired.AutoSize = true;
            this.lblOpenRequired.ForeColor = Color.FromArgb(192, 0, 0);
            this.lblOpenRequired.Location = new Point(247, 100);
            this.lblOpenRequired.Name = "lblOpenRequired";
            this.lblOpenRequired.Size = new Size(86, 13);
            this.lblOpenRequired.TabIndex = 6;
            this.lblOpenRequired.Text = "* Open Required";
            // 
            // cboModel
            // 
            this.cboModel.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboModel.FormattingEnabled = true;
            this.cboModel.Location = new Point(14, 37);
            this.cboModel.Name = "cboModel";
            this.cboModel.Size = new Size(80, 21);
            this.cboModel.TabIndex = 1;
            this.cboModel.SelectionChangeCommitted += new EventHandler(this.cboModel_SelectionChangeCommitted);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(11, 21);
            this.label1.Name = "label1";
            this.label1.Size = new Size(69, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Select Model";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label25);
            this.groupBox5.Controls.Add(this.cboProtocol);
            this.groupBox5.Controls.Add(this.label1);
            this.groupBox5.Controls.Add(this.cboModel);
            this.groupBox5.Location = new Point(12, 129);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new Size(229, 73);
            this.groupBox5.TabIndex = 7;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Instrument Information";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new Point(116, 21);
            this.label25.Name = "label25";
            this.label25.Size = new Size(96, 13);
            this.label25.TabIndex = 2;
            this.label25.Text = "Command Protocol";
            // 
            // cboProtocol
            // 
            this.cboProtocol.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboProtocol.FormattingEnabled = true;
            this.cboProtocol.Location = new Point(119, 37);
            this.cboProtocol.Name = "cboProtocol";
            this.cboProtocol.Size = new Size(80, 21);
            this.cboProtocol.TabIndex = 3;
            this.cboProtocol.SelectionChangeCommitted += new EventHandler(this.cboProtocol_SelectionChangeCommitted);
            // 
            // vInstUi
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(383, 735);
            this.Controls.Add(this.btnInstChannels);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.lblOpenRequired);
            this.Controls.Add(this.btnDetectInst);
            this.Controls.Add(this.tstTools);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.cboResource);
            this.Controls.Add(this.mstInst);
            this.Controls.Add(this.btnOpenConnection);
            this.Controls.Add(this.chkEnableInst);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MainMenuStrip = this.mstInst;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "vInstUi";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "Instrument Control";
            this.FormClosing += new FormClosingEventHandler(this.vInstUi_FormClosing);
            this.FormClosed += new FormClosedEventHandler(this.vInstUi_FormClosed);
            this.Load += new EventHandler(this.vInstUi_Load);
            this.KeyDown += new KeyEventHandler(this.vInstUi_KeyDown);
            this.KeyPress += new KeyPressEventHandler(this.vInstUi_KeyPress);
            ((ISupportInitialize)(this.nudCurrentLimit)).EndInit();
            this.mstInst.ResumeLayout(false);
            this.mstInst.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            ((ISupportInitialize)(this.nudLockinTestReadDelay)).EndInit();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            ((ISupportInitialize)(this.nudTimedReadRate)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.grpSourceCurrent.ResumeLayout(false);
            this.grpSourceCurrent.PerformLayout();
            ((ISupportInitialize)(this.nudVoltageRange)).EndInit();
            ((ISupportInitialize)(this.nudVoltageLimit)).EndInit();
            ((ISupportInitialize)(this.nudCurrent)).EndInit();
            this.grpSourceVoltage.ResumeLayout(false);
            this.grpSourceVoltage.PerformLayout();
            ((ISupportInitialize)(this.nudCurrentRange)).EndInit();
            ((ISupportInitialize)(this.nudVoltageHigh)).EndInit();
            ((ISupportInitialize)(this.nudVoltageLow)).EndInit();
            this.tstTools.ResumeLayout(false);
            this.tstTools.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
