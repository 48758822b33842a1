/*
 * Collects the clinical thermometer reading used for the skin offset. On load the form places
 * itself, sets pTsSkin.g_FLoaded and seeds uTs.Set_Thermometer with the stored reading. Operator
 * edits go from nudThermometer_ValueChanged, converted to metric, into uTs.Set_Thermometer. Other
 * code writes the control back through the I-prefixed properties, which run through byCode so
 * those writes do not trigger another store. Closing saves the window position and clears
 * g_FLoaded.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Ixromex.npException;
using Ixromex.npTsSkin;
using Ixromex.npUserPref;
using Ixromex.nuTs;
using Ixromex.nuUtility;

namespace Ixromex.nvTsSkin
{
    /// <summary>
    /// Skin offset measurement: the operator enters the clinical thermometer reading, which
    /// uTs.Set_Thermometer keeps (in degrees C) and writes back to the control in the current units.
    /// </summary>
    internal partial class vTsSkin : Form
    {
        // Set while code writes the control, so its ValueChanged does not store the value again.
        private bool p_nudValueChangedByCode;

        public vTsSkin()
        {
            InitializeComponent();
            this.Text = "Measure Skin Offset";
            this.ShowInTaskbar = false;
        }

        private void vTsSkin_Load(object sender, EventArgs e)
        {
            try
            {
                // Lets the form's KeyDown and KeyPress handlers see keys before the focused
                // control does, so they can be passed on to uUtility.
                this.KeyPreview = true;
                setFormLocation();
                // Cleared again in vTsSkin_FormClosed.
                pTsSkin.g_FLoaded = true;

                // A reading outside the clinical range (none entered yet) starts at the default.
                double reading = uTs.g_SkinOffsetThermometer;
                if (reading < pTsSkin.CLIN_THERM_MIN || reading > pTsSkin.CLIN_THERM_MAX)
                {
                    reading = pTsSkin.CLIN_THERM_DEFAULT;
                }
                uTs.Set_Thermometer(reading);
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
                // The saved position is used only if the whole window fits inside the main
                // window's width and height. For example, with a main window 1000 wide and this
                // window 290 wide, the saved Left must be between 0 and 710.
                if (pUserPref.g_RemWindowLocAndSize &&
                    pTsSkin.g_WindowTop >= 0 && pTsSkin.g_WindowLeft >= 0 &&
                    pTsSkin.g_WindowTop <= uMain.VUi.Height - this.Height &&
                    pTsSkin.g_WindowLeft <= uMain.VUi.Width - this.Width)
                {
                    this.Top = pTsSkin.g_WindowTop;
                    this.Left = pTsSkin.g_WindowLeft;
                }
                else
                {
                    // Otherwise the window is placed at the top-right corner of the main window's
                    // slider panel, converted to screen coordinates.
                    this.Location = uMain.VUi.PointToScreen(new Point(uMain.VUi.IpanSlider_Left + uMain.VUi.IpanSlider_Width, uMain.VUi.IpanSlider_Top));
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Stores the position that setFormLocation reads the next time the form opens.
        /// </summary>
        private void vTsSkin_FormClosing(object sender, FormClosingEventArgs e)
        {
            pTsSkin.g_WindowTop = this.Top;
            pTsSkin.g_WindowLeft = this.Left;
        }

        private void vTsSkin_FormClosed(object sender, FormClosedEventArgs e)
        {
            pTsSkin.g_FLoaded = false;
        }

        private void vTsSkin_KeyDown(object sender, KeyEventArgs e)
        {
            uUtility.KeyIsDown(e);
        }

        private void vTsSkin_KeyPress(object sender, KeyPressEventArgs e)
        {
            uUtility.KeyIsPress(e);
        }

        private void nudThermometer_ValueChanged(object sender, EventArgs e)
        {
            if (p_nudValueChangedByCode) { return; }
            // The control shows current units, so the value is converted to metric before it is
            // stored.
            uTs.Set_Thermometer(uUtility.CurrUnitsToMetric_TempNoSub((double)nudThermometer.Value));
        }

        /// <summary>
        /// The flag is set only while set_ runs, and finally clears it even when set_ throws.
        /// Changing Maximum or Minimum can move Value and raise ValueChanged, so the bounds also go
        /// through here. A Value outside the control's range throws ArgumentOutOfRangeException,
        /// which is dropped, leaving the control unchanged.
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

        public decimal InudThermometer_Maximum
        {
            get { return nudThermometer.Maximum; }
            set { byCode(() => nudThermometer.Maximum = value); }
        }

        public decimal InudThermometer_Minimum
        {
            get { return nudThermometer.Minimum; }
            set { byCode(() => nudThermometer.Minimum = value); }
        }

        public decimal InudThermometer_Value { set { byCode(() => nudThermometer.Value = value); } }
        public string IlblDegreeThermometer_Text { set { lblDegreeThermometer.Text = value; } }

        #endregion
    }
}
