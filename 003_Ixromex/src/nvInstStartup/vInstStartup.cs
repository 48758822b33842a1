/*
 * Shows a small tool window of seven numeric fields, each paired with an enable check box, for
 * voltage and current settings. It passes edits to the static npInstStartup.pInstStartup class,
 * which holds the values and their enable flags. Check-box clicks and user changes to a
 * NumericUpDown call a pInstStartup SetIni_ method, and values come back in through the write-only
 * Ichk and Inud setters. Those setters raise p_nudValueChangedByCode around each change to
 * Minimum, Maximum or Value, so the ValueChanged events that result return early instead of
 * writing the value back. Load restores the window position and marks the form loaded, and closing
 * saves the position and clears that mark.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Ixromex.nvInstStartup
{
    /// <summary>
    /// A form with no parent, so its Location is worked out in screen coordinates by
    /// setFormSizeAndLocation. The designer sets StartPosition to Manual so that the Location given
    /// here is honored.
    /// </summary>
    internal class vInstStartup : System.Windows.Forms.Form
    {
        #region Constructors
        /// <summary>
        /// Builds the controls, then attaches the mouse-wheel handlers, which the designer code
        /// does not wire.
        /// </summary>
        public vInstStartup()
            : base()
        {
            // Must run first, because the control fields used below are null until
            // InitializeComponent creates them.
            InitializeComponent();

            // These assignments come after InitializeComponent, so they override whatever the
            // designer sets for the title and taskbar visibility.
            this.Text = "Instrument Startup";
            this.ShowInTaskbar = false;

            // Each wheel handler replaces the control's built-in wheel stepping by marking the
            // event handled. A value stepped there still raises ValueChanged, and with the flag
            // clear that change is sent to pInstStartup.
            this.nudVoltageHigh.MouseWheel += new MouseEventHandler(nudVoltageHigh_MouseWheel);
            this.nudVoltageLow.MouseWheel += new MouseEventHandler(nudVoltageLow_MouseWheel);
            this.nudCurrentLimit.MouseWheel += new MouseEventHandler(nudCurrentLimit_MouseWheel);
            this.nudCurrentRange.MouseWheel += new MouseEventHandler(nudCurrentRange_MouseWheel);
            this.nudCurrent.MouseWheel += new MouseEventHandler(nudCurrent_MouseWheel);
            this.nudVoltageLimit.MouseWheel += new MouseEventHandler(nudVoltageLimit_MouseWheel);
            this.nudVoltageRange.MouseWheel += new MouseEventHandler(nudVoltageRange_MouseWheel);
        } // end constructor
        #endregion Constructors


        // Form Events _________________________________________________________

        #region Form Events

        private void vInstStartup_Load(System.Object sender, System.EventArgs e)
        {
            // Any exception during load goes to ProcessException instead of leaving the Load
            // event.
            try
            {
                // Needed to trap key down events on this form
                this.KeyPreview = true;

                // Positioning runs before g_FLoaded is set. setFormSizeAndLocation catches its own
                // exceptions, so a failure there does not stop the flag from being set.
                this.setFormSizeAndLocation();

                // Note: The form is loaded even when it is not visible!
                npInstStartup.pInstStartup.g_FLoaded = true;

                // Runs after g_FLoaded becomes true, so pInstStartup sees the form as loaded while
                // SetIni_vInstStartup executes.
                npInstStartup.pInstStartup.SetIni_vInstStartup();
            }
            catch (Exception ex)
            {
                // Every handler in this form that reports an exception passes true as the second
                // argument.
                Ixromex.npException.pException.ProcessException(ex, true);
            } // end try       
        } // end event

        /// <summary>
        /// Chooses between the saved position and a default one. The saved Top and Left are used
        /// when the remember-location preference is on, both are non-negative, and the whole form
        /// fits within uMain.VUi's Width and Height. For example, with VUi 1024 wide and this form
        /// 200 wide, a saved Left of 824 is accepted and 830 falls back to the default.
        /// </summary>
        private void setFormSizeAndLocation()
        {
            // Both points start at (0,0) and are overwritten in the default branch. The
            // saved-position branch does not use them.
            Point pt = new Point();
            Point abspt = new Point();

            try
            {
                // Set window location only if User Preference was read during startup
                if (npUserPref.pUserPref.g_RemWindowLocAndSize == true &&
                    npInstStartup.pInstStartup.g_WindowTop >= 0 && npInstStartup.pInstStartup.g_WindowLeft >= 0
                    && npInstStartup.pInstStartup.g_WindowTop <= uMain.VUi.Height - this.Height
                    && npInstStartup.pInstStartup.g_WindowLeft <= uMain.VUi.Width - this.Width)
                {
                    // Top and Left are assigned one after the other. The check above has already
                    // confirmed that both are in range.
                    this.Top = npInstStartup.pInstStartup.g_WindowTop;
                    this.Left = npInstStartup.pInstStartup.g_WindowLeft;
                }
                else
                {
                    // If not use default --------------------------------------            
                    // Note: As a default, start at top of the container. 
                    // Since this is a parentless window, I need to make a PointToScreen conversion.

                    pt = new Point(uMain.VUi.IpanSlider_Left + uMain.VUi.IpanSlider_Width, uMain.VUi.IpanSlider_Top);
                    // The slider panel's coordinates are relative to VUi, so they are converted to
                    // screen coordinates. The form goes just right of the panel, level with its
                    // top: a panel at Left 10, Width 150, Top 40 gives the point (160, 40) before
                    // conversion.
                    abspt = uMain.VUi.PointToScreen(pt);
                    this.Location = abspt;
                } // end if
            }
            catch (Exception ex)
            {
                Ixromex.npException.pException.ProcessException(ex, true);
            } // end try
        } // end function

        /// <summary>
        /// Records the position before the form goes away so the next Load can restore it, subject
        /// to the range check in setFormSizeAndLocation. It runs for any close, including the one
        /// from mnuExit.
        /// </summary>
        private void vInstStartup_FormClosing(System.Object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Save current position for next time
            npInstStartup.pInstStartup.g_WindowTop = this.Top;
            npInstStartup.pInstStartup.g_WindowLeft = this.Left;
        } // end event

        /// <summary>
        /// Runs after the close completes and sets the loaded flag back to false, undoing what Load
        /// set.
        /// </summary>
        private void vInstStartup_FormClosed(System.Object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            // Note: The form is left loaded even when it is closed!
            npInstStartup.pInstStartup.g_FLoaded = false;
        } // end event

        /// <summary>
        /// With KeyPreview on, this sees key presses before the focused control does and hands them
        /// to the shared uUtility handler.
        /// </summary>
        private void vInstStartup_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            nuUtility.uUtility.KeyIsDown(e);
        } // end event

        /// <summary>
        /// Character input is forwarded in the same way as KeyDown.
        /// </summary>
        private void vInstStartup_KeyPress(object sender, KeyPressEventArgs e)
        {
            nuUtility.uUtility.KeyIsPress(e);
        } // end event

        #endregion Form Events
        #region Locals

        /// <summary>
        /// Shared by all seven numeric fields. It is true while a setter below is changing Minimum,
        /// Maximum or Value, and each ValueChanged handler ignores changes made while it is set.
        /// There is one flag for the whole form, not one per control.
        /// </summary>
        private bool p_nudValueChangedByCode;

        #endregion Locals
        // Events ______________________________________________________________

        #region Events

        private void chkVoltageHighEnable_Click(object sender, EventArgs e)
        {
            // The designer sets AutoCheck to false on every enable box, so a click does not toggle
            // the box itself. The handler sends the inverse of the stored g_VoltageHighEnable to
            // pInstStartup instead. The box shows the new state only when
            // IchkVoltageHighEnable_Checked is set.
            npInstStartup.pInstStartup.SetIni_VoltageHighEnable(!npInstStartup.pInstStartup.g_VoltageHighEnable); // avoids event code
        } // end event

        private void chkVoltageLowEnable_Click(object sender, EventArgs e)
        {
            // Same toggle as the high-voltage box, using g_VoltageLowEnable as the current state.
            npInstStartup.pInstStartup.SetIni_VoltageLowEnable(!npInstStartup.pInstStartup.g_VoltageLowEnable); // avoids event code
        } // end event

        private void chkCurrentLimitEnable_Click(object sender, EventArgs e)
        {
            // Inverts g_CurrentLimitEnable; the check mark follows through
            // IchkCurrentLimitEnable_Checked.
            npInstStartup.pInstStartup.SetIni_CurrentLimitEnable(!npInstStartup.pInstStartup.g_CurrentLimitEnable); // avoids event code
        } // end event

        private void chkCurrentRangeEnable_Click(object sender, EventArgs e)
        {
            // Toggle for the current-range enable, read from g_CurrentRangeEnable.
            npInstStartup.pInstStartup.SetIni_CurrentRangeEnable(!npInstStartup.pInstStartup.g_CurrentRangeEnable); // avoids event code
        } // end event

        private void chkCurrentEnable_Click(object sender, EventArgs e)
        {
            // Toggle for the current enable. A second click inverts the stored value again, not
            // the state the box displays.
            npInstStartup.pInstStartup.SetIni_CurrentEnable(!npInstStartup.pInstStartup.g_CurrentEnable); // avoids event code
        } // end event

        private void chkVoltageLimitEnable_Click(object sender, EventArgs e)
        {
            // Toggle for the voltage-limit enable, read from g_VoltageLimitEnable.
            npInstStartup.pInstStartup.SetIni_VoltageLimitEnable(!npInstStartup.pInstStartup.g_VoltageLimitEnable); // avoids event code
        } // end event

        private void chkVoltageRangeEnable_Click(object sender, EventArgs e)
        {
            // Toggle for the voltage-range enable, read from g_VoltageRangeEnable.
            npInstStartup.pInstStartup.SetIni_VoltageRangeEnable(!npInstStartup.pInstStartup.g_VoltageRangeEnable); // avoids event code
        } // end event

        /// <summary>
        /// Fires for typing, arrow clicks and the wheel handler below. It also fires for changes
        /// made by the Inud setters, which the flag filters out.
        /// </summary>
        private void nudVoltageHigh_ValueChanged(object sender, EventArgs e)
        {
            // Avoids reentry
            if (p_nudValueChangedByCode)
            {
                return;
            } // end if

            // The control holds a decimal and pInstStartup takes a double, so the value is
            // converted on the way out.
            npInstStartup.pInstStartup.SetIni_VoltageHigh(
                (double)this.nudVoltageHigh.Value);

        } // end event

        /// <summary>
        /// Moves the value by exactly one Increment per wheel event, whatever the size of Delta,
        /// and never past Minimum or Maximum. The event is cast to HandledMouseEventArgs and marked
        /// handled, which stops the NumericUpDown from also applying its own wheel step.
        /// </summary>
        private void nudVoltageHigh_MouseWheel(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                // A negative Delta steps down and a positive one steps up. A Delta of zero changes
                // nothing, but the event is still marked handled.
                if (e.Delta < 0)
                {
                    // Mouse wheel down (toward user) => decrement
                    if (this.nudVoltageHigh.Value >= this.nudVoltageHigh.Minimum + this.nudVoltageHigh.Increment)
                    {
                        // A step is taken only if it lands at or above Minimum; otherwise the
                        // value stays where it is instead of being clamped. For example, with
                        // Minimum 0, Increment 1 and Value 0.5, the test 0.5 >= 1 fails, so the
                        // wheel leaves 0.5.
                        this.nudVoltageHigh.Value = this.nudVoltageHigh.Value - this.nudVoltageHigh.Increment;
                    } // end if

                }
                else if (e.Delta > 0)
                {
                    // Mouse wheel up (away from user) => increment
                    if (this.nudVoltageHigh.Value <= this.nudVoltageHigh.Maximum - this.nudVoltageHigh.Increment)
                    {
                        // Mirror of the down case: with Maximum 10, Increment 1 and Value 9.5, the
                        // test 9.5 <= 9 fails and the value stays, while from 9 it becomes 10. The
                        // assignment raises ValueChanged, which sends the new value to
                        // pInstStartup.
                        this.nudVoltageHigh.Value = this.nudVoltageHigh.Value + this.nudVoltageHigh.Increment;
                    } // end if

                } // end if
                ((HandledMouseEventArgs)e).Handled = true;
            }
            catch (Exception ex)
            {
                // Reached if the event args are not a HandledMouseEventArgs or the control rejects
                // the assignment.
                Ixromex.npException.pException.ProcessException(ex, true);
            } // end try
        } // end event

        /// <summary>
        /// Same pattern as nudVoltageHigh_ValueChanged, forwarding to SetIni_VoltageLow.
        /// </summary>
        private void nudVoltageLow_ValueChanged(object sender, EventArgs e)
        {
            // Avoids reentry
            if (p_nudValueChangedByCode)
            {
                return;
            } // end if

            npInstStartup.pInstStartup.SetIni_VoltageLow(
                (double)this.nudVoltageLow.Value);

        } // end event

        /// <summary>
        /// Wheel stepping for the low-voltage field, with the same bounds tests as
        /// nudVoltageHigh_MouseWheel.
        /// </summary>
        private void nudVoltageLow_MouseWheel(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                if (e.Delta < 0)
                {
                    // Mouse wheel down (toward user) => decrement
                    if (this.nudVoltageLow.Value >= this.nudVoltageLow.Minimum + this.nudVoltageLow.Increment)
                    {
                        this.nudVoltageLow.Value = this.nudVoltageLow.Value - this.nudVoltageLow.Increment;
                    } // end if

                }
                else if (e.Delta > 0)
                {
                    // Mouse wheel up (away from user) => increment
                    if (this.nudVoltageLow.Value <= this.nudVoltageLow.Maximum - this.nudVoltageLow.Increment)
                    {
                        this.nudVoltageLow.Value = this.nudVoltageLow.Value + this.nudVoltageLow.Increment;
                    } // end if

                } // end if
                ((HandledMouseEventArgs)e).Handled = true;
            }
            catch (Exception ex)
            {
                Ixromex.npException.pException.ProcessException(ex, true);
            } // end try
        } // end event

        /// <summary>
        /// Forwards the current limit to SetIni_CurrentLimit unless a setter is changing the
        /// control.
        /// </summary>
        private void nudCurrentLimit_ValueChanged(object sender, EventArgs e)
        {
            // Avoids reentry
            if (p_nudValueChangedByCode)
            {
                return;
            } // end if

            npInstStartup.pInstStartup.SetIni_CurrentLimit(
            (double)this.nudCurrentLimit.Value);

        } // end event

        /// <summary>
        /// Wheel stepping for the current-limit field, using that control's own Increment, which
        /// InudCurrentLimit_Increment can change.
        /// </summary>
        private void nudCurrentLimit_MouseWheel(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                if (e.Delta < 0)
                {
                    // Mouse wheel down (toward user) => decrement
                    if (this.nudCurrentLimit.Value >= this.nudCurrentLimit.Minimum + this.nudCurrentLimit.Increment)
                    {
                        this.nudCurrentLimit.Value = this.nudCurrentLimit.Value - this.nudCurrentLimit.Increment;
                    } // end if

                }
                else if (e.Delta > 0)
                {
                    // Mouse wheel up (away from user) => increment
                    if (this.nudCurrentLimit.Value <= this.nudCurrentLimit.Maximum - this.nudCurrentLimit.Increment)
                    {
                        this.nudCurrentLimit.Value = this.nudCurrentLimit.Value + this.nudCurrentLimit.Increment;
                    } // end if

                } // end if
                ((HandledMouseEventArgs)e).Handled = true;
            }
            catch (Exception ex)
            {
                Ixromex.npException.pException.ProcessException(ex, true);
            } // end try
        } // end event

        /// <summary>
        /// Forwards the current range to SetIni_CurrentRange, guarded by the same shared flag.
        /// </summary>
        private void nudCurrentRange_ValueChanged(object sender, EventArgs e)
        {
            // Avoids reentry
            if (p_nudValueChangedByCode)
            {
                return;
            } // end if
            npInstStartup.pInstStartup.SetIni_CurrentRange(
                (double)this.nudCurrentRange.Value);

        } // end event

        /// <summary>
        /// Wheel stepping for the current-range field, with the same bounds tests.
        /// </summary>
        private void nudCurrentRange_MouseWheel(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                if (e.Delta < 0)
                {
                    // Mouse wheel down (toward user) => decrement
                    if (this.nudCurrentRange.Value >= this.nudCurrentRange.Minimum + this.nudCurrentRange.Increment)
                    {
                        this.nudCurrentRange.Value = this.nudCurrentRange.Value - this.nudCurrentRange.Increment;
                    } // end if

                }
                else if (e.Delta > 0)
                {
                    // Mouse wheel up (away from user) => increment
                    if (this.nudCurrentRange.Value <= this.nudCurrentRange.Maximum - this.nudCurrentRange.Increment)
                    {
                        this.nudCurrentRange.Value = this.nudCurrentRange.Value + this.nudCurrentRange.Increment;
                    } // end if

                } // end if

                ((HandledMouseEventArgs)e).Handled = true;
            }
            catch (Exception ex)
            {
                Ixromex.npException.pException.ProcessException(ex, true);
            } // end try
        } // end event

        /// <summary>
        /// Forwards the current setting to SetIni_Current after the flag check.
        /// </summary>
        private void nudCurrent_ValueChanged(object sender, EventArgs e)
        {
            // Avoids reentry
            if (p_nudValueChangedByCode)
            {
                return;
            } // end if
            npInstStartup.pInstStartup.SetIni_Current(
                (double)this.nudCurrent.Value);

        } // end event

        /// <summary>
        /// Wheel stepping for the current field, one Increment per event.
        /// </summary>
        private void nudCurrent_MouseWheel(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                if (e.Delta < 0)
                {
                    // Mouse wheel down (toward user) => decrement
                    if (this.nudCurrent.Value >= this.nudCurrent.Minimum + this.nudCurrent.Increment)
                    {
                        this.nudCurrent.Value = this.nudCurrent.Value - this.nudCurrent.Increment;
                    } // end if

                }
                else if (e.Delta > 0)
                {
                    // Mouse wheel up (away from user) => increment
                    if (this.nudCurrent.Value <= this.nudCurrent.Maximum - this.nudCurrent.Increment)
                    {
                        this.nudCurrent.Value = this.nudCurrent.Value + this.nudCurrent.Increment;
                    } // end if

                } // end if

                ((HandledMouseEventArgs)e).Handled = true;
            }
            catch (Exception ex)
            {
                Ixromex.npException.pException.ProcessException(ex, true);
            } // end try
        } // end event

        /// <summary>
        /// Forwards the voltage limit to SetIni_VoltageLimit after the flag check.
        /// </summary>
        private void nudVoltageLimit_ValueChanged(object sender, EventArgs e)
        {
            // Avoids reentry
            if (p_nudValueChangedByCode)
            {
                return;
            } // end if
            npInstStartup.pInstStartup.SetIni_VoltageLimit(
                (double)this.nudVoltageLimit.Value);

        } // end event

        /// <summary>
        /// Wheel stepping for the voltage-limit field, one Increment per event.
        /// </summary>
        private void nudVoltageLimit_MouseWheel(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                if (e.Delta < 0)
                {
                    // Mouse wheel down (toward user) => decrement
                    if (this.nudVoltageLimit.Value >= this.nudVoltageLimit.Minimum + this.nudVoltageLimit.Increment)
                    {
                        this.nudVoltageLimit.Value = this.nudVoltageLimit.Value - this.nudVoltageLimit.Increment;
                    } // end if

                }
                else if (e.Delta > 0)
                {
                    // Mouse wheel up (away from user) => increment
                    if (this.nudVoltageLimit.Value <= this.nudVoltageLimit.Maximum - this.nudVoltageLimit.Increment)
                    {
                        this.nudVoltageLimit.Value = this.nudVoltageLimit.Value + this.nudVoltageLimit.Increment;
                    } // end if

                } // end if

                ((HandledMouseEventArgs)e).Handled = true;
            }
            catch (Exception ex)
            {
                Ixromex.npException.pException.ProcessException(ex, true);
            } // end try
        } // end event

        /// <summary>
        /// Forwards the voltage range to SetIni_VoltageRange after the flag check.
        /// </summary>
        private void nudVoltageRange_ValueChanged(object sender, EventArgs e)
        {
            // Avoids reentry
            if (p_nudValueChangedByCode)
            {
                return;
            } // end if
            npInstStartup.pInstStartup.SetIni_VoltageRange(
                (double)this.nudVoltageRange.Value);
        } // end event

        /// <summary>
        /// Wheel stepping for the voltage-range field. Like the others, it sets Value directly, so
        /// ValueChanged forwards the result.
        /// </summary>
        private void nudVoltageRange_MouseWheel(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                if (e.Delta < 0)
                {
                    // Mouse wheel down (toward user) => decrement
                    if (this.nudVoltageRange.Value >= this.nudVoltageRange.Minimum + this.nudVoltageRange.Increment)
                    {
                        this.nudVoltageRange.Value = this.nudVoltageRange.Value - this.nudVoltageRange.Increment;
                    } // end if
                }
                else if (e.Delta > 0)
                {
                    // Mouse wheel up (away from user) => increment
                    if (this.nudVoltageRange.Value <= this.nudVoltageRange.Maximum - this.nudVoltageRange.Increment)
                    {
                        this.nudVoltageRange.Value = this.nudVoltageRange.Value + this.nudVoltageRange.Increment;
                    } // end if
                } // end if
                ((HandledMouseEventArgs)e).Handled = true;
            }
            catch (Exception ex)
            {
                Ixromex.npException.pException.ProcessException(ex, true);
            } // end try
        } // end event

        #endregion Events
        // Control Properties __________________________________________________

        // Checks

        public bool IchkVoltageHighEnable_Checked
        {
            // These write-only setters let outside code drive the check marks. Since AutoCheck is
            // off, they are how a box changes state after a click. Setting Checked does not raise
            // Click, so the toggle handlers above are not re-entered.
            set
            {
                this.chkVoltageHighEnable.Checked = value;
            }
        } // end property

        public bool IchkVoltageLowEnable_Checked
        {
            // Shows the low-voltage enable state.
            set
            {
                this.chkVoltageLowEnable.Checked = value;
            }
        } // end property

        public bool IchkCurrentLimitEnable_Checked
        {
            // Shows the current-limit enable state.
            set
            {
                this.chkCurrentLimitEnable.Checked = value;
            }
        } // end property

        public bool IchkCurrentRangeEnable_Checked
        {
            // Shows the current-range enable state.
            set
            {
                this.chkCurrentRangeEnable.Checked = value;
            }
        } // end property

        public bool IchkCurrentEnable_Checked
        {
            // Shows the current enable state.
            set
            {
                this.chkCurrentEnable.Checked = value;
            }
        } // end property

        public bool IchkVoltageLimitEnable_Checked
        {
            // Shows the voltage-limit enable state.
            set
            {
                this.chkVoltageLimitEnable.Checked = value;
            }
        } // end property

        public bool IchkVoltageRangeEnable_Checked
        {
            // Shows the voltage-range enable state.
            set
            {
                this.chkVoltageRangeEnable.Checked = value;
            }
        } // end property


        // Numerics

        public int InudVoltageHigh_DecimalPlaces
        {
            // DecimalPlaces changes how the value is displayed, not Value itself, so no flag is
            // raised here.
            set
            {
                this.nudVoltageHigh.DecimalPlaces = value;
            }
        } // end property

        public decimal InudVoltageHigh_Increment
        {
            // Sets the step used by the arrows and by nudVoltageHigh_MouseWheel. It does not
            // change Value, so the flag is not raised.
            set
            {
                this.nudVoltageHigh.Increment = value;
            }
        } // end property

        public decimal InudVoltageHigh_Maximum
        {
            set
            {
                try
                {
                    // Lowering Maximum below the current Value makes the control pull Value down
                    // to it, which raises ValueChanged. The flag makes that handler return without
                    // reporting the clamped value to pInstStartup.
                    p_nudValueChangedByCode = true;
                    this.nudVoltageHigh.Maximum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    // Any exception is swallowed. The flag is cleared here because the line after
                    // the assignment did not run.
                    p_nudValueChangedByCode = false;
                } // end try
            }
        } // end property

        public decimal InudVoltageHigh_Minimum
        {
            set
            {
                try
                {
                    // Raising Minimum above Value clamps Value upward and raises ValueChanged,
                    // which the flag suppresses. A Minimum above Maximum also lifts Maximum to
                    // match.
                    p_nudValueChangedByCode = true;
                    this.nudVoltageHigh.Minimum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                } // end try

            }
        } // end property

        public decimal InudVoltageHigh_Value
        {
            set
            {
                try
                {
                    // NumericUpDown throws for a value outside Minimum to Maximum, and the catch
                    // below then keeps the old value. When loading a new range and value, set
                    // Minimum and Maximum before Value.
                    p_nudValueChangedByCode = true;
                    this.nudVoltageHigh.Value = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    // Clears the flag after a rejected value so that later user edits are reported
                    // again.
                    p_nudValueChangedByCode = false;
                } // end try
            }
        } // end property

        public int InudVoltageLow_DecimalPlaces
        {
            set
            {
                // Display precision only; no ValueChanged results.
                this.nudVoltageLow.DecimalPlaces = value;
            }
        } // end property

        public decimal InudVoltageLow_Increment
        {
            set
            {
                // Step size for the low-voltage arrows and wheel.
                this.nudVoltageLow.Increment = value;
            }
        } // end property

        public decimal InudVoltageLow_Maximum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    // Guarded like InudVoltageHigh_Maximum, because a clamp can raise
                    // ValueChanged.
                    this.nudVoltageLow.Maximum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                } // end try
            }
        } // end property

        public decimal InudVoltageLow_Minimum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    // Guarded for the same clamping reason.
                    this.nudVoltageLow.Minimum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                } // end try
            }
        } // end property

        public decimal InudVoltageLow_Value
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    // An out-of-range value is dropped by the catch, keeping the previous value.
                    this.nudVoltageLow.Value = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                } // end try
            }
        } // end property

        public int InudCurrentLimit_DecimalPlaces
        {
            set
            {
                // Display precision of the current-limit field.
                this.nudCurrentLimit.DecimalPlaces = value;
            }
        } // end property

        public decimal InudCurrentLimit_Increment
        {
            set
            {
                // Step for the current-limit arrows and wheel.
                this.nudCurrentLimit.Increment = value;
            }
        } // end property

        public decimal InudCurrentLimit_Maximum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    // A clamp from the new Maximum is not reported back.
                    this.nudCurrentLimit.Maximum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                } // end try
            }
        } // end property

        public decimal InudCurrentLimit_Minimum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    // A clamp from the new Minimum is not reported back.
                    this.nudCurrentLimit.Minimum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                } // end try
            }
        } // end property

        public decimal InudCurrentLimit_Value
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    // Loads the current limit without echoing it to SetIni_CurrentLimit.
                    this.nudCurrentLimit.Value = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                } // end try
            }
        } // end property

        public int InudCurrentRange_DecimalPlaces
        {
            set
            {
                // Display precision of the current-range field.
                this.nudCurrentRange.DecimalPlaces = value;
            }
        } // end property

        public decimal InudCurrentRange_Increment
        {
            set
            {
                // Step for the current-range arrows and wheel.
                this.nudCurrentRange.Increment = value;
            }
        } // end property

        public decimal InudCurrentRange_Maximum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    // Flag-guarded for the same clamping reason as the other Maximum setters.
                    this.nudCurrentRange.Maximum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                } // end try
            }
        } // end property

        public decimal InudCurrentRange_Minimum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    // Flag-guarded for the same clamping reason as the other Minimum setters.
                    this.nudCurrentRange.Minimum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                } // end try
            }
        } // end property

        public decimal InudCurrentRange_Value
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    // Loads the current range without echoing it to SetIni_CurrentRange.
                    this.nudCurrentRange.Value = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                } // end try
            }
        } // end property 

        public int InudCurrent_DecimalPlaces
        {
            set
            {
                // Display precision of the current field.
                this.nudCurrent.DecimalPlaces = value;
            }
        } // end property

        public decimal InudCurrent_Increment
        {
            set
            {
                // Step for the current arrows and wheel.
                this.nudCurrent.Increment = value;
            }
        } // end property

        public decimal InudCurrent_Maximum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    // A clamp from the new Maximum is not reported back.
                    this.nudCurrent.Maximum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                } // end try
            }
        } // end property

        public decimal InudCurrent_Minimum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    // A clamp from the new Minimum is not reported back.
                    this.nudCurrent.Minimum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                } // end try
            }
        } // end property

        public decimal InudCurrent_Value
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    // Loads the current setting without echoing it to SetIni_Current.
                    this.nudCurrent.Value = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                } // end try
            }
        } // end property

        public int InudVoltageLimit_DecimalPlaces
        {
            set
            {
                // Display precision of the voltage-limit field.
                this.nudVoltageLimit.DecimalPlaces = value;
            }
        } // end property

        public decimal InudVoltageLimit_Increment
        {
            set
            {
                // Step for the voltage-limit arrows and wheel.
                this.nudVoltageLimit.Increment = value;
            }
        } // end property

        public decimal InudVoltageLimit_Maximum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    // A clamp from the new Maximum is not reported back.
                    this.nudVoltageLimit.Maximum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                } // end try

            }
        } // end property

        public decimal InudVoltageLimit_Minimum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    // A clamp from the new Minimum is not reported back.
                    this.nudVoltageLimit.Minimum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                } // end try
            }
        } // end property

        public decimal InudVoltageLimit_Value
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    // Loads the voltage limit without echoing it to SetIni_VoltageLimit.
                    this.nudVoltageLimit.Value = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                } // end try
            }
        } // end property

        public int InudVoltageRange_DecimalPlaces
        {
            set
            {
                // Display precision of the voltage-range field.
                this.nudVoltageRange.DecimalPlaces = value;
            }
        } // end property

        public decimal InudVoltageRange_Increment
        {
            set
            {
                // Step for the voltage-range arrows and wheel.
                this.nudVoltageRange.Increment = value;
            }
        } // end property

        public decimal InudVoltageRange_Maximum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    // A clamp from the new Maximum is not reported back.
                    this.nudVoltageRange.Maximum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                } // end try
            }
        } // end property

        public decimal InudVoltageRange_Minimum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    // A clamp from the new Minimum is not reported back.
                    this.nudVoltageRange.Minimum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                } // end try
            }
        } // end property

        public decimal InudVoltageRange_Value
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    // Loads the voltage range without echoing it to SetIni_VoltageRange.
                    this.nudVoltageRange.Value = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                } // end try
            }
        } // end property

        /// <summary>
        /// Closing through the menu runs FormClosing and FormClosed, which save the position and
        /// clear g_FLoaded.
        /// </summary>
        private void mnuExit_Click(object sender, System.EventArgs e)
        {
            this.Close();
        } // end event

        private void mnuHelp_Click(object sender, System.EventArgs e)
        {
            // Opens the inst_startup.html topic in the help file named by g_HelpFile, with this
            // form as the parent.
            Help.ShowHelp(this, nuUtility.uUtility.g_HelpFile, HelpNavigator.Topic, "inst_startup.html");
        } // end event

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer container for components; Dispose releases it when it is not null.
        /// </summary>
        private System.ComponentModel.Container components = null;
        private CustomMenuStrip.cusMenuStrip mstEmissSettings;
        private System.Windows.Forms.ToolStripMenuItem mnuFile;
        private System.Windows.Forms.ToolStripMenuItem mnuExit;
        private System.Windows.Forms.ToolStripMenuItem mnuHelp;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        /// <summary>
        /// Each NumericUpDown field below pairs with the CheckBox of the same quantity. The Events
        /// region handles the pair, and the public setters drive it from outside.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nudVoltageHigh;
        private System.Windows.Forms.CheckBox chkVoltageLowEnable;
        private System.Windows.Forms.CheckBox chkVoltageHighEnable;
        private System.Windows.Forms.NumericUpDown nudVoltageLow;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label Label3;
        private System.Windows.Forms.NumericUpDown nudCurrentLimit;
        private System.Windows.Forms.CheckBox chkCurrentLimitEnable;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox chkVoltageLimitEnable;
        private System.Windows.Forms.NumericUpDown nudCurrent;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.CheckBox chkCurrentEnable;
        private System.Windows.Forms.NumericUpDown nudVoltageLimit;
        private System.Windows.Forms.CheckBox chkCurrentRangeEnable;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.NumericUpDown nudCurrentRange;
        private System.Windows.Forms.CheckBox chkVoltageRangeEnable;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.NumericUpDown nudVoltageRange;

        /// <summary>
        /// base.Dispose is in finally, so the form's own resources are released even if disposing
        /// the container throws.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Builds the designer layout: two group boxes of labelled numeric fields with left-side
        /// arrows and right-aligned text, a File and Help menu strip, and the wiring for clicks,
        /// value changes, keys and form events. Each NumericUpDown sits between BeginInit and
        /// EndInit so that its Minimum, Maximum and Value are applied together. Each ValueChanged
        /// handler is attached after that field's starting Value is set.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        private void InitializeComponent()
        {
            this.mstEmissSettings = new CustomMenuStrip.cusMenuStrip();
            this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.label10 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.nudVoltageHigh = new System.Windows.Forms.NumericUpDown();
            this.chkVoltageLowEnable = new System.Windows.Forms.CheckBox();
            this.chkVoltageHighEnable = new System.Windows.Forms.CheckBox();
            this.nudVoltageLow = new System.Windows.Forms.NumericUpDown();
            this.chkCurrentLimitEnable = new System.Windows.Forms.CheckBox();
            this.label18 = new System.Windows.Forms.Label();
            this.Label3 = new System.Windows.Forms.Label();
            this.nudCurrentLimit = new System.Windows.Forms.NumericUpDown();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkCurrentRangeEnable = new System.Windows.Forms.CheckBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.nudCurrentRange = new System.Windows.Forms.NumericUpDown();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.chkVoltageRangeEnable = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.nudVoltageRange = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.chkVoltageLimitEnable = new System.Windows.Forms.CheckBox();
            this.nudCurrent = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.chkCurrentEnable = new System.Windows.Forms.CheckBox();
            this.nudVoltageLimit = new System.Windows.Forms.NumericUpDown();
            this.mstEmissSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudVoltageHigh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudVoltageLow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCurrentLimit)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudCurrentRange)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudVoltageRange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCurrent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudVoltageLimit)).BeginInit();
            this.SuspendLayout();
            // 
            // mstEmissSettings
            // 
            this.mstEmissSettings.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFile,
            this.mnuHelp});
            this.mstEmissSettings.Location = new System.Drawing.Point(0, 0);
            this.mstEmissSettings.Name = "mstEmissSettings";
            this.mstEmissSettings.Size = new System.Drawing.Size(194, 24);
            this.mstEmissSettings.TabIndex = 0;
            this.mstEmissSettings.Text = "MenuStrip1";
            // 
            // mnuFile
            // 
            this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuExit});
            this.mnuFile.Name = "mnuFile";
            this.mnuFile.Size = new System.Drawing.Size(37, 20);
            this.mnuFile.Text = "&File";
            // 
            // mnuExit
            // 
            this.mnuExit.Name = "mnuExit";
            this.mnuExit.Size = new System.Drawing.Size(93, 22);
            this.mnuExit.Text = "E&xit";
            this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
            // 
            // mnuHelp
            // 
            this.mnuHelp.Name = "mnuHelp";
            this.mnuHelp.Size = new System.Drawing.Size(44, 20);
            this.mnuHelp.Text = "&Help";
            this.mnuHelp.Click += new System.EventHandler(this.mnuHelp_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(113, 83);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(14, 13);
            this.label10.TabIndex = 7;
            this.label10.Text = "V";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(113, 39);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(14, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "V";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(29, 65);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(66, 13);
            this.label8.TabIndex = 4;
            this.label8.Text = "Low Voltage";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(29, 21);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(68, 13);
            this.label7.TabIndex = 0;
            this.label7.Text = "High Voltage";
            // 
            // nudVoltageHigh
            // 
            this.nudVoltageHigh.DecimalPlaces = 3;
            this.nudVoltageHigh.Location = new System.Drawing.Point(32, 37);
            this.nudVoltageHigh.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.nudVoltageHigh.Minimum = new decimal(new int[] { 10000, 0, 0, -2147483648 });
            this.nudVoltageHigh.Name = "nudVoltageHigh";
            this.nudVoltageHigh.Size = new System.Drawing.Size(80, 20);
            this.nudVoltageHigh.TabIndex = 2;
            this.nudVoltageHigh.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudVoltageHigh.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.nudVoltageHigh.Value = new decimal(new int[] { 10000000, 0, 0, 196608 });
            this.nudVoltageHigh.ValueChanged += new System.EventHandler(this.nudVoltageHigh_ValueChanged);
            // 
            // chkVoltageLowEnable
            // 
            this.chkVoltageLowEnable.AutoCheck = false;
            this.chkVoltageLowEnable.AutoSize = true;
            this.chkVoltageLowEnable.Location = new System.Drawing.Point(6, 83);
            this.chkVoltageLowEnable.Name = "chkVoltageLowEnable";
            this.chkVoltageLowEnable.Size = new System.Drawing.Size(15, 14);
            this.chkVoltageLowEnable.TabIndex = 5;
            this.chkVoltageLowEnable.UseVisualStyleBackColor = true;
            this.chkVoltageLowEnable.Click += new System.EventHandler(this.chkVoltageLowEnable_Click);
            // 
            // chkVoltageHighEnable
            // 
            this.chkVoltageHighEnable.AutoCheck = false;
            this.chkVoltageHighEnable.AutoSize = true;
            this.chkVoltageHighEnable.Location = new System.Drawing.Point(6, 39);
            this.chkVoltageHighEnable.Name = "chkVoltageHighEnable";
            this.chkVoltageHighEnable.Size = new System.Drawing.Size(15, 14);
            this.chkVoltageHighEnable.TabIndex = 1;
            this.chkVoltageHighEnable.UseVisualStyleBackColor = true;
            this.chkVoltageHighEnable.Click += new System.EventHandler(this.chkVoltageHighEnable_Click);
            // 
            // nudVoltageLow
            // 
            this.nudVoltageLow.DecimalPlaces = 3;
            this.nudVoltageLow.Location = new System.Drawing.Point(32, 81);
            this.nudVoltageLow.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.nudVoltageLow.Minimum = new decimal(new int[] { 10000, 0, 0, -2147483648 });
            this.nudVoltageLow.Name = "nudVoltageLow";
            this.nudVoltageLow.Size = new System.Drawing.Size(80, 20);
            this.nudVoltageLow.TabIndex = 6;
            this.nudVoltageLow.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudVoltageLow.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.nudVoltageLow.Value = new decimal(new int[] { 10000000, 0, 0, 196608 });
            this.nudVoltageLow.ValueChanged += new System.EventHandler(this.nudVoltageLow_ValueChanged);
            // 
            // chkCurrentLimitEnable
            // 
            this.chkCurrentLimitEnable.AutoCheck = false;
            this.chkCurrentLimitEnable.AutoSize = true;
            this.chkCurrentLimitEnable.Location = new System.Drawing.Point(6, 127);
            this.chkCurrentLimitEnable.Name = "chkCurrentLimitEnable";
            this.chkCurrentLimitEnable.Size = new System.Drawing.Size(15, 14);
            this.chkCurrentLimitEnable.TabIndex = 9;
            this.chkCurrentLimitEnable.UseVisualStyleBackColor = true;
            this.chkCurrentLimitEnable.Click += new System.EventHandler(this.chkCurrentLimitEnable_Click);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(135, 127);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(22, 13);
            this.label18.TabIndex = 11;
            this.label18.Text = "mA";
            // 
            // Label3
            // 
            this.Label3.AutoSize = true;
            this.Label3.Location = new System.Drawing.Point(29, 109);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(65, 13);
            this.Label3.TabIndex = 8;
            this.Label3.Text = "Current Limit";
            // 
            // nudCurrentLimit
            // 
            this.nudCurrentLimit.DecimalPlaces = 6;
            this.nudCurrentLimit.Increment = new decimal(new int[] { 1, 0, 0, 393216 });
            this.nudCurrentLimit.Location = new System.Drawing.Point(32, 125);
            this.nudCurrentLimit.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.nudCurrentLimit.Minimum = new decimal(new int[] { 1, 0, 0, 393216 });
            this.nudCurrentLimit.Name = "nudCurrentLimit";
            this.nudCurrentLimit.Size = new System.Drawing.Size(100, 20);
            this.nudCurrentLimit.TabIndex = 10;
            this.nudCurrentLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudCurrentLimit.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.nudCurrentLimit.Value = new decimal(new int[] { 100000, 0, 0, 65536 });
            this.nudCurrentLimit.ValueChanged += new System.EventHandler(this.nudCurrentLimit_ValueChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkCurrentRangeEnable);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.nudCurrentRange);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.chkCurrentLimitEnable);
            this.groupBox1.Controls.Add(this.nudVoltageHigh);
            this.groupBox1.Controls.Add(this.label18);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.nudVoltageLow);
            this.groupBox1.Controls.Add(this.Label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.chkVoltageHighEnable);
            this.groupBox1.Controls.Add(this.nudCurrentLimit);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.chkVoltageLowEnable);
            this.groupBox1.Location = new System.Drawing.Point(12, 32);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(170, 202);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Source Voltage";
            // 
            // chkCurrentRangeEnable
            // 
            this.chkCurrentRangeEnable.AutoCheck = false;
            this.chkCurrentRangeEnable.AutoSize = true;
            this.chkCurrentRangeEnable.Location = new System.Drawing.Point(6, 171);
            this.chkCurrentRangeEnable.Name = "chkCurrentRangeEnable";
            this.chkCurrentRangeEnable.Size = new System.Drawing.Size(15, 14);
            this.chkCurrentRangeEnable.TabIndex = 13;
            this.chkCurrentRangeEnable.UseVisualStyleBackColor = true;
            this.chkCurrentRangeEnable.Click += new System.EventHandler(this.chkCurrentRangeEnable_Click);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(135, 171);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(22, 13);
            this.label12.TabIndex = 15;
            this.label12.Text = "mA";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(29, 153);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(76, 13);
            this.label13.TabIndex = 12;
            this.label13.Text = "Current Range";
            // 
            // nudCurrentRange
            // 
            this.nudCurrentRange.DecimalPlaces = 6;
            this.nudCurrentRange.Increment = new decimal(new int[] { 1, 0, 0, 393216 });
            this.nudCurrentRange.Location = new System.Drawing.Point(32, 169);
            this.nudCurrentRange.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.nudCurrentRange.Minimum = new decimal(new int[] { 1, 0, 0, 393216 });
            this.nudCurrentRange.Name = "nudCurrentRange";
            this.nudCurrentRange.Size = new System.Drawing.Size(100, 20);
            this.nudCurrentRange.TabIndex = 14;
            this.nudCurrentRange.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudCurrentRange.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.nudCurrentRange.Value = new decimal(new int[] { 100000, 0, 0, 65536 });
            this.nudCurrentRange.ValueChanged += new System.EventHandler(this.nudCurrentRange_ValueChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.chkVoltageRangeEnable);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.nudVoltageRange);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.chkVoltageLimitEnable);
            this.groupBox2.Controls.Add(this.nudCurrent);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.chkCurrentEnable);
            this.groupBox2.Controls.Add(this.nudVoltageLimit);
            this.groupBox2.Location = new System.Drawing.Point(12, 245);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(170, 158);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Source Current";
            // 
            // chkVoltageRangeEnable
            // 
            this.chkVoltageRangeEnable.AutoCheck = false;
            this.chkVoltageRangeEnable.AutoSize = true;
            this.chkVoltageRangeEnable.Location = new System.Drawing.Point(6, 127);
            this.chkVoltageRangeEnable.Name = "chkVoltageRangeEnable";
            this.chkVoltageRangeEnable.Size = new System.Drawing.Size(15, 14);
            this.chkVoltageRangeEnable.TabIndex = 9;
            this.chkVoltageRangeEnable.UseVisualStyleBackColor = true;
            this.chkVoltageRangeEnable.Click += new System.EventHandler(this.chkVoltageRangeEnable_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(135, 127);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(22, 13);
            this.label5.TabIndex = 11;
            this.label5.Text = "mA";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(29, 109);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(78, 13);
            this.label11.TabIndex = 8;
            this.label11.Text = "Voltage Range";
            // 
            // nudVoltageRange
            // 
            this.nudVoltageRange.DecimalPlaces = 6;
            this.nudVoltageRange.Increment = new decimal(new int[] { 1, 0, 0, 393216 });
            this.nudVoltageRange.Location = new System.Drawing.Point(32, 125);
            this.nudVoltageRange.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.nudVoltageRange.Minimum = new decimal(new int[] { 1, 0, 0, 393216 });
            this.nudVoltageRange.Name = "nudVoltageRange";
            this.nudVoltageRange.Size = new System.Drawing.Size(100, 20);
            this.nudVoltageRange.TabIndex = 10;
            this.nudVoltageRange.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudVoltageRange.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.nudVoltageRange.Value = new decimal(new int[] { 100000, 0, 0, 65536 });
            this.nudVoltageRange.ValueChanged += new System.EventHandler(this.nudVoltageRange_ValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(29, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Current";
            // 
            // chkVoltageLimitEnable
            // 
            this.chkVoltageLimitEnable.AutoCheck = false;
            this.chkVoltageLimitEnable.AutoSize = true;
            this.chkVoltageLimitEnable.Location = new System.Drawing.Point(6, 83);
            this.chkVoltageLimitEnable.Name = "chkVoltageLimitEnable";
            this.chkVoltageLimitEnable.Size = new System.Drawing.Size(15, 14);
            this.chkVoltageLimitEnable.TabIndex = 5;
            this.chkVoltageLimitEnable.UseVisualStyleBackColor = true;
            this.chkVoltageLimitEnable.Click += new System.EventHandler(this.chkVoltageLimitEnable_Click);
            // 
            // nudCurrent
            // 
            this.nudCurrent.DecimalPlaces = 3;
            this.nudCurrent.Location = new System.Drawing.Point(32, 37);
            this.nudCurrent.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.nudCurrent.Minimum = new decimal(new int[] { 10000, 0, 0, -2147483648 });
            this.nudCurrent.Name = "nudCurrent";
            this.nudCurrent.Size = new System.Drawing.Size(80, 20);
            this.nudCurrent.TabIndex = 2;
            this.nudCurrent.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudCurrent.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.nudCurrent.Value = new decimal(new int[] { 10000000, 0, 0, 196608 });
            this.nudCurrent.ValueChanged += new System.EventHandler(this.nudCurrent_ValueChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(135, 83);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(22, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "mA";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(29, 65);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(67, 13);
            this.label6.TabIndex = 4;
            this.label6.Text = "Voltage Limit";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(113, 39);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(14, 13);
            this.label9.TabIndex = 3;
            this.label9.Text = "V";
            // 
            // chkCurrentEnable
            // 
            this.chkCurrentEnable.AutoCheck = false;
            this.chkCurrentEnable.AutoSize = true;
            this.chkCurrentEnable.Location = new System.Drawing.Point(6, 39);
            this.chkCurrentEnable.Name = "chkCurrentEnable";
            this.chkCurrentEnable.Size = new System.Drawing.Size(15, 14);
            this.chkCurrentEnable.TabIndex = 1;
            this.chkCurrentEnable.UseVisualStyleBackColor = true;
            this.chkCurrentEnable.Click += new System.EventHandler(this.chkCurrentEnable_Click);
            // 
            // nudVoltageLimit
            // 
            this.nudVoltageLimit.DecimalPlaces = 6;
            this.nudVoltageLimit.Increment = new decimal(new int[] { 1, 0, 0, 393216 });
            this.nudVoltageLimit.Location = new System.Drawing.Point(32, 81);
            this.nudVoltageLimit.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.nudVoltageLimit.Minimum = new decimal(new int[] { 1, 0, 0, 393216 });
            this.nudVoltageLimit.Name = "nudVoltageLimit";
            this.nudVoltageLimit.Size = new System.Drawing.Size(100, 20);
            this.nudVoltageLimit.TabIndex = 6;
            this.nudVoltageLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudVoltageLimit.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.nudVoltageLimit.Value = new decimal(new int[] { 100000, 0, 0, 65536 });
            this.nudVoltageLimit.ValueChanged += new System.EventHandler(this.nudVoltageLimit_ValueChanged);
            // 
            // vInstStartup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(194, 414);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.mstEmissSettings);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MainMenuStrip = this.mstEmissSettings;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "vInstStartup";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Instrument Startup";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.vInstStartup_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.vInstStartup_FormClosed);
            this.Load += new System.EventHandler(this.vInstStartup_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.vInstStartup_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.vInstStartup_KeyPress);
            this.mstEmissSettings.ResumeLayout(false);
            this.mstEmissSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudVoltageHigh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudVoltageLow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCurrentLimit)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudCurrentRange)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudVoltageRange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCurrent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudVoltageLimit)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    } // end class
} // end namespace
