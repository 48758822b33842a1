/*
 * Hosts the lens correction settings window, where eight numeric fields, an enable check box and a
 * calculate button each pass the user's action straight to a pLensCorrect method. Values come back
 * the other way through the write-only I* properties at the end. Each Minimum, Maximum and Value
 * write there goes through byCode, so the field's ValueChanged handler returns early instead of
 * handing the value back to pLensCorrect. Load sets pLensCorrect.g_FLoaded before calling
 * SetIni_vLensCorrect, and FormClosed clears the flag again. FormClosing stores Top and Left for
 * setFormLocation to reuse on the next load.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Ixromex.npException;
using Ixromex.npLensCorrect;
using Ixromex.npUserPref;
using Ixromex.nuUtility;

namespace Ixromex.nvLensCorrect
{
    /// <summary>
    /// Lens correction parameters. Every change goes to pLensCorrect, which keeps the value and
    /// writes it back to the control; Calculate builds the correction image from them.
    /// </summary>
    internal partial class vLensCorrect : Form
    {
        // Set while code writes a control, so its ValueChanged does not store the value again.
        private bool p_nudValueChangedByCode;

        public vLensCorrect()
        {
            InitializeComponent();
            this.Text = "Lens Correction";
            this.ShowInTaskbar = false;
        }

        private void vLensCorrect_Load(object sender, EventArgs e)
        {
            try
            {
                // KeyPreview lets the form's KeyDown and KeyPress handlers see keys before the
                // focused control does, so uUtility receives them even while a numeric field has
                // focus.
                this.KeyPreview = true;
                setFormLocation();
                // Marks the window as open in pLensCorrect before SetIni_vLensCorrect is called;
                // vLensCorrect_FormClosed resets it to false.
                pLensCorrect.g_FLoaded = true;
                pLensCorrect.SetIni_vLensCorrect();
            }
            catch (Exception ex)
            {
                // A failure while positioning the form or loading the settings goes to
                // pException.ProcessException instead of escaping the Load event.
                pException.ProcessException(ex, true);
            }
        }

        private void setFormLocation()
        {
            try
            {
                // The saved position is reused only when the remember-location preference is on
                // and the form fits within the main form's Width and Height. For example, with
                // uMain.VUi 1200 wide and this form 300 wide, a saved Left of 950 fails (950 >
                // 900), so the fallback placement is used. A negative Top or Left also fails.
                if (pUserPref.g_RemWindowLocAndSize &&
                    pLensCorrect.g_WindowTop >= 0 && pLensCorrect.g_WindowLeft >= 0 &&
                    pLensCorrect.g_WindowTop <= uMain.VUi.Height - this.Height &&
                    pLensCorrect.g_WindowLeft <= uMain.VUi.Width - this.Width)
                {
                    this.Top = pLensCorrect.g_WindowTop;
                    this.Left = pLensCorrect.g_WindowLeft;
                }
                else
                {
                    // The fallback converts the point at the right edge and top of the main form's
                    // slider panel, (IpanSlider_Left + IpanSlider_Width, IpanSlider_Top), from VUi
                    // client coordinates to screen coordinates.
                    this.Location = uMain.VUi.PointToScreen(new Point(uMain.VUi.IpanSlider_Left + uMain.VUi.IpanSlider_Width, uMain.VUi.IpanSlider_Top));
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        private void vLensCorrect_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Saved on every close, whatever the reason, and checked against the main form's size
            // again by setFormLocation when the form is next loaded.
            pLensCorrect.g_WindowTop = this.Top;
            pLensCorrect.g_WindowLeft = this.Left;
        }

        private void vLensCorrect_FormClosed(object sender, FormClosedEventArgs e)
        {
            pLensCorrect.g_FLoaded = false;
        }

        private void vLensCorrect_KeyDown(object sender, KeyEventArgs e)
        {
            uUtility.KeyIsDown(e);
        }

        private void vLensCorrect_KeyPress(object sender, KeyPressEventArgs e)
        {
            uUtility.KeyIsPress(e);
        }

        /// <summary>
        /// The check box's own Checked state is not read. The stored value is the negation of
        /// pLensCorrect.g_CorrectEnable, so a click while it is true stores false, whatever the box
        /// shows.
        /// </summary>
        private void chkCorrectEnable_Click(object sender, EventArgs e)
        {
            pLensCorrect.SetIni_CorrectEnable(!pLensCorrect.g_CorrectEnable);
        }

        private void btnCalcCorrection_Click(object sender, EventArgs e)
        {
            // The calculation starts from this click; the numeric handlers below call only the
            // SetIni_* setters.
            pLensCorrect.CalcCorrection();
        }

        private void nudCenterRadiusEnd_ValueChanged(object sender, EventArgs e)
        {
            // Returns while byCode is writing the control, so a value that came from pLensCorrect
            // is not sent straight back to it; each of the eight handlers starts with the same
            // guard.
            if (p_nudValueChangedByCode) { return; }
            // NumericUpDown.Value is decimal, and the cast to int drops any fraction, so 12.7
            // would be stored as 12. The radius, width and height fields are stored as int, and
            // the correction fields as double.
            pLensCorrect.SetIni_CenterRadiusEnd((int)nudCenterRadiusEnd.Value);
        }

        private void nudCenterCorrection_ValueChanged(object sender, EventArgs e)
        {
            if (p_nudValueChangedByCode) { return; }
            pLensCorrect.SetIni_CenterCorrection((double)nudCenterCorrection.Value);
        }

        private void nudRadialCorrection_ValueChanged(object sender, EventArgs e)
        {
            if (p_nudValueChangedByCode) { return; }
            pLensCorrect.SetIni_RadialCorrection((double)nudRadialCorrection.Value);
        }

        private void nudEdgeWidth_ValueChanged(object sender, EventArgs e)
        {
            if (p_nudValueChangedByCode) { return; }
            pLensCorrect.SetIni_EdgeWidth((int)nudEdgeWidth.Value);
        }

        private void nudEdgeHeight_ValueChanged(object sender, EventArgs e)
        {
            if (p_nudValueChangedByCode) { return; }
            pLensCorrect.SetIni_EdgeHeight((int)nudEdgeHeight.Value);
        }

        private void nudEdgeCorrection_ValueChanged(object sender, EventArgs e)
        {
            if (p_nudValueChangedByCode) { return; }
            pLensCorrect.SetIni_EdgeCorrection((double)nudEdgeCorrection.Value);
        }

        private void nudCornerRadiusStart_ValueChanged(object sender, EventArgs e)
        {
            if (p_nudValueChangedByCode) { return; }
            pLensCorrect.SetIni_CornerRadiusStart((int)nudCornerRadiusStart.Value);
        }

        private void nudCornerCorrection_ValueChanged(object sender, EventArgs e)
        {
            if (p_nudValueChangedByCode) { return; }
            pLensCorrect.SetIni_CornerCorrection((double)nudCornerCorrection.Value);
        }

        /// <summary>
        /// Runs one control write with p_nudValueChangedByCode set, so the ValueChanged handlers
        /// ignore any change it causes. A Value outside Minimum..Maximum makes NumericUpDown throw
        /// ArgumentOutOfRangeException. The exception is swallowed, leaving the control unchanged,
        /// and finally clears the flag whether or not the write succeeded. Changing Minimum or
        /// Maximum can clamp the current Value and raise ValueChanged, which is why those writes go
        /// through here too.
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
        /// Not wrapped in byCode, because setting Checked raises no Click event and so cannot reach
        /// chkCorrectEnable_Click.
        /// </summary>
        public bool IchkCorrectEnable_Checked { set { chkCorrectEnable.Checked = value; } }

        /// <summary>
        /// If a new Minimum is above the current Maximum, NumericUpDown raises Maximum to match.
        /// The current Value is then clamped into the new range without reaching pLensCorrect.
        /// </summary>
        public decimal InudCenterRadiusEnd_Maximum { set { byCode(() => nudCenterRadiusEnd.Maximum = value); } }
        public decimal InudCenterRadiusEnd_Minimum { set { byCode(() => nudCenterRadiusEnd.Minimum = value); } }
        /// <summary>
        /// DecimalPlaces and Increment do not change Value, so they are written directly without
        /// byCode.
        /// </summary>
        public int InudCenterRadiusEnd_DecimalPlaces { set { nudCenterRadiusEnd.DecimalPlaces = value; } }
        public decimal InudCenterRadiusEnd_Increment { set { nudCenterRadiusEnd.Increment = value; } }
        /// <summary>
        /// The bounds must already allow the value; otherwise byCode discards the write and the
        /// field keeps its old value.
        /// </summary>
        public decimal InudCenterRadiusEnd_Value { set { byCode(() => nudCenterRadiusEnd.Value = value); } }

        public decimal InudCenterCorrection_Maximum { set { byCode(() => nudCenterCorrection.Maximum = value); } }
        public decimal InudCenterCorrection_Minimum { set { byCode(() => nudCenterCorrection.Minimum = value); } }
        public int InudCenterCorrection_DecimalPlaces { set { nudCenterCorrection.DecimalPlaces = value; } }
        public decimal InudCenterCorrection_Increment { set { nudCenterCorrection.Increment = value; } }
        public decimal InudCenterCorrection_Value { set { byCode(() => nudCenterCorrection.Value = value); } }

        public decimal InudRadialCorrection_Maximum { set { byCode(() => nudRadialCorrection.Maximum = value); } }
        public decimal InudRadialCorrection_Minimum { set { byCode(() => nudRadialCorrection.Minimum = value); } }
        public int InudRadialCorrection_DecimalPlaces { set { nudRadialCorrection.DecimalPlaces = value; } }
        public decimal InudRadialCorrection_Increment { set { nudRadialCorrection.Increment = value; } }
        public decimal InudRadialCorrection_Value { set { byCode(() => nudRadialCorrection.Value = value); } }

        public decimal InudEdgeWidth_Maximum { set { byCode(() => nudEdgeWidth.Maximum = value); } }
        public decimal InudEdgeWidth_Minimum { set { byCode(() => nudEdgeWidth.Minimum = value); } }
        public int InudEdgeWidth_DecimalPlaces { set { nudEdgeWidth.DecimalPlaces = value; } }
        public decimal InudEdgeWidth_Increment { set { nudEdgeWidth.Increment = value; } }
        public decimal InudEdgeWidth_Value { set { byCode(() => nudEdgeWidth.Value = value); } }

        public decimal InudEdgeHeight_Maximum { set { byCode(() => nudEdgeHeight.Maximum = value); } }
        public decimal InudEdgeHeight_Minimum { set { byCode(() => nudEdgeHeight.Minimum = value); } }
        public int InudEdgeHeight_DecimalPlaces { set { nudEdgeHeight.DecimalPlaces = value; } }
        public decimal InudEdgeHeight_Increment { set { nudEdgeHeight.Increment = value; } }
        public decimal InudEdgeHeight_Value { set { byCode(() => nudEdgeHeight.Value = value); } }

        public decimal InudEdgeCorrection_Maximum { set { byCode(() => nudEdgeCorrection.Maximum = value); } }
        public decimal InudEdgeCorrection_Minimum { set { byCode(() => nudEdgeCorrection.Minimum = value); } }
        public int InudEdgeCorrection_DecimalPlaces { set { nudEdgeCorrection.DecimalPlaces = value; } }
        public decimal InudEdgeCorrection_Increment { set { nudEdgeCorrection.Increment = value; } }
        public decimal InudEdgeCorrection_Value { set { byCode(() => nudEdgeCorrection.Value = value); } }

        public decimal InudCornerRadiusStart_Maximum { set { byCode(() => nudCornerRadiusStart.Maximum = value); } }
        public decimal InudCornerRadiusStart_Minimum { set { byCode(() => nudCornerRadiusStart.Minimum = value); } }
        public int InudCornerRadiusStart_DecimalPlaces { set { nudCornerRadiusStart.DecimalPlaces = value; } }
        public decimal InudCornerRadiusStart_Increment { set { nudCornerRadiusStart.Increment = value; } }
        public decimal InudCornerRadiusStart_Value { set { byCode(() => nudCornerRadiusStart.Value = value); } }

        public decimal InudCornerCorrection_Maximum { set { byCode(() => nudCornerCorrection.Maximum = value); } }
        public decimal InudCornerCorrection_Minimum { set { byCode(() => nudCornerCorrection.Minimum = value); } }
        public int InudCornerCorrection_DecimalPlaces { set { nudCornerCorrection.DecimalPlaces = value; } }
        public decimal InudCornerCorrection_Increment { set { nudCornerCorrection.Increment = value; } }
        public decimal InudCornerCorrection_Value { set { byCode(() => nudCornerCorrection.Value = value); } }

        #endregion
    }
}
