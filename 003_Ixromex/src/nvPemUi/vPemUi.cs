/*
 * Shows one numeric bias-voltage field in a small tool window and sends the user's edits to
 * pPemUi, which writes limits and values back through the setters at the end. Load marks
 * pPemUi.g_FLoaded, places the window and then asks pPemUi to fill the control; closing saves the
 * position into pPemUi and clears the flag. Writes made by code go through byCode, which raises
 * p_nudValueChangedByCode while they run, so nudVoltage_ValueChanged ignores them and only real
 * user changes reach pPemUi.SetIni_Voltage.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Ixromex.npException;
using Ixromex.npPemUi;
using Ixromex.npUserPref;
using Ixromex.nuUtility;

namespace Ixromex.nvPemUi
{
    /// <summary>
    /// Bias voltage of the photon emission set-up. pPemUi keeps the value and writes it back to
    /// the control.
    /// </summary>
    internal partial class vPemUi : Form
    {
        // Set while code writes the control, so its ValueChanged does not store the value again.
        private bool p_nudValueChangedByCode;

        public vPemUi()
        {
            InitializeComponent();
            this.Text = "Photon Emission";
            this.ShowInTaskbar = false;
        }

        private void vPemUi_Load(object sender, EventArgs e)
        {
            try
            {
                // KeyPreview lets the form see keys first, so KeyDown and KeyPress reach uUtility
                // even while the numeric field has focus.
                this.KeyPreview = true;
                setFormLocation();
                // The flag is raised before SetIni_vPemUi runs, so it is already true during that
                // call.
                pPemUi.g_FLoaded = true;
                pPemUi.SetIni_vPemUi();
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
                // The saved position is reused only when the preference is on and it fits within
                // the main window's size; for example, with a 1000x700 main window and a 270x80
                // form, Top may be 0..620 and Left 0..730.
                if (pUserPref.g_RemWindowLocAndSize &&
                    pPemUi.g_WindowTop >= 0 && pPemUi.g_WindowLeft >= 0 &&
                    pPemUi.g_WindowTop <= uMain.VUi.Height - this.Height &&
                    pPemUi.g_WindowLeft <= uMain.VUi.Width - this.Width)
                {
                    this.Top = pPemUi.g_WindowTop;
                    this.Left = pPemUi.g_WindowLeft;
                }
                else
                {
                    // Otherwise the window opens at the right edge of the slider panel, level with
                    // its top, converted from main-window client to screen coordinates.
                    this.Location = uMain.VUi.PointToScreen(new Point(uMain.VUi.IpanSlider_Left + uMain.VUi.IpanSlider_Width, uMain.VUi.IpanSlider_Top));
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        private void vPemUi_FormClosing(object sender, FormClosingEventArgs e)
        {
            pPemUi.g_WindowTop = this.Top;
            pPemUi.g_WindowLeft = this.Left;
        }

        private void vPemUi_FormClosed(object sender, FormClosedEventArgs e)
        {
            pPemUi.g_FLoaded = false;
        }

        private void vPemUi_KeyDown(object sender, KeyEventArgs e)
        {
            uUtility.KeyIsDown(e);
        }

        private void vPemUi_KeyPress(object sender, KeyPressEventArgs e)
        {
            uUtility.KeyIsPress(e);
        }

        private void nudVoltage_ValueChanged(object sender, EventArgs e)
        {
            if (p_nudValueChangedByCode) { return; }
            pPemUi.SetIni_Voltage((double)nudVoltage.Value);
        }

        private void byCode(Action set_)
        {
            try
            {
                p_nudValueChangedByCode = true;
                // Changing Minimum or Maximum can move Value and fire ValueChanged, which the flag
                // suppresses; a Value outside Minimum..Maximum throws ArgumentOutOfRangeException,
                // which is dropped and leaves the old value, e.g. 12 with a range of 0..10.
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

        public decimal InudVoltage_Maximum { set { byCode(() => nudVoltage.Maximum = value); } }
        public decimal InudVoltage_Minimum { set { byCode(() => nudVoltage.Minimum = value); } }
        public int InudVoltage_DecimalPlaces { set { nudVoltage.DecimalPlaces = value; } }
        public decimal InudVoltage_Increment { set { nudVoltage.Increment = value; } }
        public decimal InudVoltage_Value { set { byCode(() => nudVoltage.Value = value); } }
        public Color InudVoltage_BackColor { set { nudVoltage.BackColor = value; } }

        #endregion
    }
}
