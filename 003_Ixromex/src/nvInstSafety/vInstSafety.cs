/*
 * Window for the instrument's sourcing safety limits. It holds an enable flag, the maximum voltage
 * and current limit used when sourcing voltage, and the maximum current and voltage limit used
 * when sourcing current. Each user edit calls a pInstSafety SetIni_ method. Ranges, values and the
 * flag come in through the write-only properties at the end, and numeric writes run inside byCode
 * so the ValueChanged handlers skip them. pInstSafety.g_FLoaded is true from Load until
 * FormClosed, and the window position is kept in pInstSafety.g_WindowTop and g_WindowLeft between
 * openings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Ixromex.npException;
using Ixromex.npInstSafety;
using Ixromex.npUserPref;
using Ixromex.nuUtility;

namespace Ixromex.nvInstSafety
{
    /// <summary>
    /// Safety limits for the instrument's sourcing. Every change goes to pInstSafety, which keeps
    /// the values and writes them back to the controls.
    /// </summary>
    internal partial class vInstSafety : Form
    {
        // Set while code writes a control, so its ValueChanged does not store the value again.
        private bool p_nudValueChangedByCode;

        public vInstSafety()
        {
            InitializeComponent();
            this.Text = "Instrument Safety";
            this.ShowInTaskbar = false;
        }

        /// <summary>
        /// KeyPreview sends keys to this form's handlers first, which pass them to uUtility.
        /// g_FLoaded is set before SetIni_vInstSafety runs, and any exception goes to
        /// pException.ProcessException.
        /// </summary>
        private void vInstSafety_Load(object sender, EventArgs e)
        {
            try
            {
                this.KeyPreview = true;
                setFormLocation();
                pInstSafety.g_FLoaded = true;
                pInstSafety.SetIni_vInstSafety();
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        private void setFormLocation()
        {
            try
            {
                // The saved position is used only when the window fits inside the main window's
                // size; otherwise it opens to the right of the main window's slider panel.
                if (pUserPref.g_RemWindowLocAndSize &&
                    pInstSafety.g_WindowTop >= 0 && pInstSafety.g_WindowLeft >= 0 &&
                    pInstSafety.g_WindowTop <= uMain.VUi.Height - this.Height &&
                    pInstSafety.g_WindowLeft <= uMain.VUi.Width - this.Width)
                {
                    // Example: if uMain.VUi.Height is 800 and this.Height is 250, a saved Top up
                    // to 550 is used and 551 falls back. A negative saved Top or Left also falls
                    // back.
                    this.Top = pInstSafety.g_WindowTop;
                    this.Left = pInstSafety.g_WindowLeft;
                }
                else
                {
                    this.Location = uMain.VUi.PointToScreen(new Point(uMain.VUi.IpanSlider_Left + uMain.VUi.IpanSlider_Width, uMain.VUi.IpanSlider_Top));
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// The position is copied here, before the window is gone; FormClosed then clears
        /// g_FLoaded.
        /// </summary>
        private void vInstSafety_FormClosing(object sender, FormClosingEventArgs e)
        {
            pInstSafety.g_WindowTop = this.Top;
            pInstSafety.g_WindowLeft = this.Left;
        }

        private void vInstSafety_FormClosed(object sender, FormClosedEventArgs e)
        {
            pInstSafety.g_FLoaded = false;
        }

        private void vInstSafety_KeyDown(object sender, KeyEventArgs e)
        {
            uUtility.KeyIsDown(e);
        }

        private void vInstSafety_KeyPress(object sender, KeyPressEventArgs e)
        {
            uUtility.KeyIsPress(e);
        }

        /// <summary>
        /// AutoCheck is off: the click flips the stored flag and the box follows it through
        /// IchkSafetyEnable_Checked.
        /// </summary>
        private void chkSafetyEnable_Click(object sender, EventArgs e)
        {
            pInstSafety.SetIni_SafetyEnable(!pInstSafety.g_SafetyEnable);
        }

        /// <summary>
        /// Skipped while byCode writes the control. The decimal becomes a double in volts, as the
        /// label shows. The next three handlers follow the same pattern, using mA or V as their
        /// labels show.
        /// </summary>
        private void nudSourceVoltMaxVolt_ValueChanged(object sender, EventArgs e)
        {
            if (p_nudValueChangedByCode) { return; }
            pInstSafety.SetIni_SourceVoltMaxVolt((double)nudSourceVoltMaxVolt.Value);
        }

        private void nudSourceVoltMaxCurLim_ValueChanged(object sender, EventArgs e)
        {
            if (p_nudValueChangedByCode) { return; }
            pInstSafety.SetIni_SourceVoltMaxCurLim((double)nudSourceVoltMaxCurLim.Value);
        }

        private void nudSourceCurMaxCur_ValueChanged(object sender, EventArgs e)
        {
            if (p_nudValueChangedByCode) { return; }
            pInstSafety.SetIni_SourceCurMaxCur((double)nudSourceCurMaxCur.Value);
        }

        private void nudSourceCurMaxVoltLim_ValueChanged(object sender, EventArgs e)
        {
            if (p_nudValueChangedByCode) { return; }
            pInstSafety.SetIni_SourceCurMaxVoltLim((double)nudSourceCurMaxVoltLim.Value);
        }

        /// <summary>
        /// Runs a control change made by code with the ValueChanged handlers muted. A value
        /// outside the control's range is dropped and the control keeps its old value.
        /// </summary>
        private void byCode(Action set_)
        {
            try
            {
                p_nudValueChangedByCode = true;
                set_();
            }
            catch (ArgumentOutOfRangeException)
            {
            }
            finally
            {
                p_nudValueChangedByCode = false;
            }
        }

        #region Functions Available to other Forms

        /// <summary>
        /// Set directly, not through byCode, because setting Checked from code raises no Click, so
        /// there is nothing to mute.
        /// </summary>
        public bool IchkSafetyEnable_Checked { set { chkSafetyEnable.Checked = value; } }

        /// <summary>
        /// Maximum, Minimum and Value go through byCode because each can change Value and raise
        /// ValueChanged, and an out-of-range Value is dropped. DecimalPlaces and Increment leave
        /// Value as it is and are set directly.
        /// </summary>
        public decimal InudSourceVoltMaxVolt_Maximum { set { byCode(() => nudSourceVoltMaxVolt.Maximum = value); } }
        public decimal InudSourceVoltMaxVolt_Minimum { set { byCode(() => nudSourceVoltMaxVolt.Minimum = value); } }
        public int InudSourceVoltMaxVolt_DecimalPlaces { set { nudSourceVoltMaxVolt.DecimalPlaces = value; } }
        public decimal InudSourceVoltMaxVolt_Increment { set { nudSourceVoltMaxVolt.Increment = value; } }
        public decimal InudSourceVoltMaxVolt_Value { set { byCode(() => nudSourceVoltMaxVolt.Value = value); } }

        public decimal InudSourceVoltMaxCurLim_Maximum { set { byCode(() => nudSourceVoltMaxCurLim.Maximum = value); } }
        public decimal InudSourceVoltMaxCurLim_Minimum { set { byCode(() => nudSourceVoltMaxCurLim.Minimum = value); } }
        public int InudSourceVoltMaxCurLim_DecimalPlaces { set { nudSourceVoltMaxCurLim.DecimalPlaces = value; } }
        public decimal InudSourceVoltMaxCurLim_Increment { set { nudSourceVoltMaxCurLim.Increment = value; } }
        public decimal InudSourceVoltMaxCurLim_Value { set { byCode(() => nudSourceVoltMaxCurLim.Value = value); } }

        public decimal InudSourceCurMaxCur_Maximum { set { byCode(() => nudSourceCurMaxCur.Maximum = value); } }
        public decimal InudSourceCurMaxCur_Minimum { set { byCode(() => nudSourceCurMaxCur.Minimum = value); } }
        public int InudSourceCurMaxCur_DecimalPlaces { set { nudSourceCurMaxCur.DecimalPlaces = value; } }
        public decimal InudSourceCurMaxCur_Increment { set { nudSourceCurMaxCur.Increment = value; } }
        public decimal InudSourceCurMaxCur_Value { set { byCode(() => nudSourceCurMaxCur.Value = value); } }

        public decimal InudSourceCurMaxVoltLim_Maximum { set { byCode(() => nudSourceCurMaxVoltLim.Maximum = value); } }
        public decimal InudSourceCurMaxVoltLim_Minimum { set { byCode(() => nudSourceCurMaxVoltLim.Minimum = value); } }
        public int InudSourceCurMaxVoltLim_DecimalPlaces { set { nudSourceCurMaxVoltLim.DecimalPlaces = value; } }
        public decimal InudSourceCurMaxVoltLim_Increment { set { nudSourceCurMaxVoltLim.Increment = value; } }
        public decimal InudSourceCurMaxVoltLim_Value { set { byCode(() => nudSourceCurMaxVoltLim.Value = value); } }

        #endregion
    }
}
