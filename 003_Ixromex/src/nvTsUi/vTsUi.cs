/*
 * Runs a borderless panel that shows person, pass and fail indicator labels, the current and
 * previous temperature readings and editable skin-offset and fever-threshold settings. On load it
 * picks one of two layouts from pTsSetup.g_Autoscreen, places itself to the right of the video
 * form or the palette scale, and marks pTsUi.g_FLoaded. After that, other code drives the display
 * through the write-only I* properties. User edits flow the other way, converted to metric and
 * saved through the pTsUi.SetIni_* methods. The p_nudValueChangedByCode flag keeps these two
 * directions apart.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Ixromex.nuTs;
using Ixromex.npTsUi;
using Ixromex.nuUtility;
using Ixromex.npTsSetup;
using Ixromex.npTsSkin;
using Ixromex.npException;
using Ixromex.npVidUi;

namespace Ixromex.nvTsUi
{
    partial class vTsUi : Form
    {
        /// <summary>
        /// Gap in pixels between this form and the right edge of the element it is placed beside.
        /// </summary>
        private const int FORM_HORIZ_SPACER = 10;

        /// <summary>
        /// Raised by the numeric property setters while they change a control, so that the
        /// ValueChanged handlers return early. Without it, every programmatic update would be
        /// written back through SetIni_* as if the user had typed it.
        /// </summary>
        bool p_nudValueChangedByCode = false;

        public vTsUi()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();

            this.Text = "Fever Screening Results";
            this.ShowInTaskbar = false;

        }

        /// <summary>
        /// The order matters here: the label text and the Pass visibility depend on g_Autoscreen,
        /// and ResizeForm lays out around them. g_FLoaded is set before the uTs and SetIni calls
        /// that follow, so those run once the form already counts as loaded.
        /// </summary>
        private void vTsUi_Load(object sender, EventArgs e)
        {
            try
            {
                this.KeyPreview = true;
                LabelControls();
                SetControlVisibility();
                ResizeForm();
                SetFormLocation();
                pTsUi.g_FLoaded = true;
                populateControls();
                initControls();
                pTsUi.SetIni_vTsUi();
                pTsSetup.SetIni_ASAutoscreenEnable(pTsSetup.g_Autoscreen);
            }
            catch (Exception ex)
            {
                // An exception at any step skips the remaining steps and goes to pException.
                pException.ProcessException(ex);
            }
        }

        /// <summary>
        /// Builds the point in uMain.VUi client coordinates and converts it with PointToScreen. For
        /// example, a video form with Left 100 and Width 640 gives x = 100 + 640 + 10 = 750, with y
        /// taken from the display panel top.
        /// </summary>
        public void SetFormLocation()
        {
            Point OriginPoint = new Point();
            Point NewPoint = new Point();

            try
            {
                if (pVidUi.g_FLoaded)
                {
                    OriginPoint = new Point(pVidUi.g_Form.Left + pVidUi.g_Form.Width + FORM_HORIZ_SPACER, uMain.VUi.IpanDisplay_Top);
                    NewPoint = uMain.VUi.PointToScreen(OriginPoint);
                    this.Location = NewPoint;
                }
                else
                {
                    OriginPoint = new Point(uMain.VUi.IpicPaletteScale_Left + uMain.VUi.IpicPaletteScale_Width + FORM_HORIZ_SPACER, uMain.VUi.IpanDisplay_Top);
                    NewPoint = uMain.VUi.PointToScreen(OriginPoint);
                    this.Location = NewPoint;
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex);
            }
        }

        /// <summary>
        /// Everything is left-aligned in one 300-pixel column. In autoscreen mode, Pass sits at 70
        /// and Fail at 180, for a height of 660. Otherwise Pass is hidden by SetControlVisibility,
        /// so Fail moves up to 70 and every control below it shifts up by 110, for a height of 550.
        /// </summary>
        public void ResizeForm()
        {
          try
            {
                // left
                lblPerson.Left = 0;
                lblPass.Left = 0;
                lblFail.Left = 0;
                lblCurrentLabel.Left = 0;
                lblCoreEstimate.Left = 0;
                lblPreviousLabel.Left = 0;
                lblPrevious.Left = 0;
                grpScreeningParameters.Left = 0;

                if (pTsSetup.g_Autoscreen)
                {
                    // top
                    lblPerson.Top = 0;
                    lblPass.Top = lblPerson.Top + 70;
                    lblFail.Top = lblPerson.Top + 180;
                    lblCurrentLabel.Top = lblPerson.Top + 280;
                    lblCoreEstimate.Top = lblPerson.Top + 320;
                    lblPreviousLabel.Top = lblPerson.Top + 400;
                    lblPrevious.Top = lblPerson.Top + 440;
                    grpScreeningParameters.Top = lblPerson.Top + 530;

                    this.Width = 300;
                    this.Height = 660;
                }
                else
                {
                    // top
                    lblPerson.Top = 0;
                    lblFail.Top = lblPerson.Top + 70;
                    lblCurrentLabel.Top = lblPerson.Top + 170;
                    lblCoreEstimate.Top = lblPerson.Top + 210;
                    lblPreviousLabel.Top = lblPerson.Top + 290;
                    lblPrevious.Top = lblPerson.Top + 330;
                    grpScreeningParameters.Top = lblPerson.Top + 420;

                    this.Width = 300;
                    this.Height = 550;
                }

            }
            catch (Exception ex)
            {
                pException.ProcessException(ex);
            }
        }

        /// <summary>
        /// Closes the pTsSkin form first if it is loaded. It then stores this form's Top and Left
        /// in pTsUi so the position is kept after the form is gone.
        /// </summary>
        private void vTsUi_FormClosing(object sender, FormClosingEventArgs e)
        {

            //cleanup Product Skininfo before closing it
            if (pTsSkin.g_FLoaded)
            {
                pTsSkin.g_Form.Close();
            }
            pTsUi.g_WindowTop = this.Top;
            pTsUi.g_WindowLeft = this.Left;
        }

        /// <summary>
        /// The loaded flag is cleared only after the close has completed, not when it is requested.
        /// </summary>
        private void vTsUi_FormClosed(object sender, FormClosedEventArgs e)
        {
            pTsUi.g_FLoaded = false;
        }

        /// <summary>
        /// KeyPreview is on, so keys reach this handler before the focused control, and they are
        /// forwarded to uUtility.
        /// </summary>
        private void vTsUi_KeyPress(object sender, KeyPressEventArgs e)
        {
            uUtility.KeyIsPress(e);
        }

        private void populateControls()
        {

        }

        /// <summary>
        /// Without autoscreen there is no Pass indicator, so the lower reading is captioned as the
        /// previous failure.
        /// </summary>
        public void LabelControls()
        {
            if (!pTsSetup.g_Autoscreen)
            {
                lblPreviousLabel.Text = "Previous Fail";
            }
            else
            {
                lblPreviousLabel.Text = "Previous";
            }
        }

        private void initControls()
        {
            uTs.Set_CoreEstimate(false);
            uTs.Set_PreviousMeasurement(true);
        }

        /// <summary>
        /// Pass is shown only in autoscreen mode, which matches the gap ResizeForm leaves for it.
        /// </summary>
        public void SetControlVisibility()
        {
            try
            {
                lblPass.Visible = pTsSetup.g_Autoscreen;
            }
            catch (Exception e)
            {
                pException.ProcessException(e);
            }
        }

        private void vTsUi_KeyDown(object sender, KeyEventArgs e)
        {
            uUtility.KeyIsDown(e);
        }

        /// <summary>
        /// When autoscreen and automatic skin offset are both on, a manual change is rejected. The
        /// control is reset to the stored metric offset, converted to display units, through
        /// InudSkinOffset_Value; that setter raises the flag, so the reset does not re-enter this
        /// handler. In any other case the displayed value is converted back to a metric delta and
        /// saved.
        /// </summary>
        private void nudSkinOffset_ValueChanged(object sender, EventArgs e)
        {
            if (p_nudValueChangedByCode)
                return;

            if (pTsSetup.g_Autoscreen && pTsSetup.g_AutoSkinOffset)
            {
                uUtility.ShowInfoMessage("The skin offset cannot be manually changed when automated screening and automatic skin offset are both enabled.", "Change Skin Offset");
                InudSkinOffset_Value = (decimal)uUtility.MetricToCurrUnits_TempDelta(pTsUi.g_SkinOffset);
            }
            else
            {
                pTsUi.SetIni_SkinOffset(uUtility.CurrUnitsToMetric_TempDelta((double)nudSkinOffset.Value), true);
            }
        }

        /// <summary>
        /// The threshold goes through CurrUnitsToMetric_TempNoSub, while the skin offset uses the
        /// _TempDelta conversion.
        /// </summary>
        private void nudFeverThreshold_ValueChanged(object sender, EventArgs e)
        {
            if (p_nudValueChangedByCode)
                return;

            pTsUi.SetIni_FeverThreshold(uUtility.CurrUnitsToMetric_TempNoSub((double)nudFeverThreshold.Value), true);
            
        }

        /// <summary>
        /// The designer sets AutoCheck to false, so a click does not tick the box itself. The
        /// handler flips the stored setting, and the box changes only when
        /// IchkVidTextBackground_Checked is set.
        /// </summary>
        private void chkVidTextBackground_Click(object sender, EventArgs e)
        {
            pTsUi.SetIni_VidTextBackground(!pTsUi.g_VidTextBackground, true);
        }

        /// <summary>
        /// NumericUpDown throws if Value lies outside Minimum..Maximum. In that case the catch
        /// clears the flag and drops the value, leaving the control unchanged with no message.
        /// </summary>
        public decimal InudSkinOffset_Value
        {
            set { 
                try
                {
                    p_nudValueChangedByCode = true;
                    nudSkinOffset.Value = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        /// <summary>
        /// Lowering Maximum below the current Value makes NumericUpDown pull Value down and raise
        /// ValueChanged. The flag stops that clamped value from being saved as a user edit.
        /// </summary>
        public decimal InudSkinOffset_Maximum
        {
            get { return nudSkinOffset.Maximum; }
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudSkinOffset.Maximum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        /// <summary>
        /// Raising Minimum above the current Value clamps Value upward in the same way, and the
        /// flag suppresses the save.
        /// </summary>
        public decimal InudSkinOffset_Minimum
        {
            get { return nudSkinOffset.Minimum; }
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudSkinOffset.Minimum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public string IlblDegreeSkinOffset_Text
        {
            set { lblDegreeSkinOffset.Text = value; }
        }

        /// <summary>
        /// Follows the same guarded pattern as InudSkinOffset_Value, including the silent drop of
        /// out-of-range values.
        /// </summary>
        public decimal InudFeverThreshold_Value
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudFeverThreshold.Value = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        /// <summary>
        /// Lowering the threshold's Maximum below its Value clamps it down, and the flag keeps that
        /// change from being saved.
        /// </summary>
        public decimal InudFeverThreshold_Maximum
        {
            get { return nudFeverThreshold.Maximum; }
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudFeverThreshold.Maximum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        /// <summary>
        /// Raising the threshold's Minimum above its Value clamps it up, and the flag keeps that
        /// change from being saved.
        /// </summary>
        public decimal InudFeverThreshold_Minimum
        {
            get { return nudFeverThreshold.Minimum; }
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudFeverThreshold.Minimum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public string IlblDegreeFeverThreshold_Text
        {
            set { lblDegreeFeverThreshold.Text = value; }
        }

        public bool IchkVidTextBackground_Checked
        {
            set { chkVidTextBackground.Checked = value; }
        }

        /// <summary>
        /// Acts as an indicator lamp: true gives a bright background with white text, and false
        /// restores the dim pair the designer starts with, (90,90,0) on (110,110,0).
        /// </summary>
        public bool IledTesting_Value
        {
            set {
                if (value)
                {
                    lblPerson.BackColor = Color.FromArgb(180, 180, 0);
                    lblPerson.ForeColor = Color.FromArgb(255, 255, 255);
                }
                else
                {
                    lblPerson.BackColor = Color.FromArgb(90, 90, 0);
                    lblPerson.ForeColor = Color.FromArgb(110, 110, 0);
                }
            }
        }

        /// <summary>
        /// Same on/off scheme for Pass; the false colours match the designer defaults.
        /// </summary>
        public bool IledPass_Value
        {
            set {
                if (value)
                {
                    lblPass.BackColor = Color.FromArgb(0, 220, 0);
                    lblPass.ForeColor = Color.FromArgb(255, 255, 255);
                }
                else
                {
                    lblPass.BackColor = Color.FromArgb(0, 70, 0);
                    lblPass.ForeColor = Color.FromArgb(0, 90, 0);
                }
            }
        }

        /// <summary>
        /// Same on/off scheme for Fail; the false colours match the designer defaults.
        /// </summary>
        public bool IledFail_Value
        {
            set {
                if (value ) 
                {
                    lblFail.BackColor = Color.FromArgb(240, 0, 0);
                    lblFail.ForeColor = Color.FromArgb(255, 255, 255);
                }
                else
                {
                    lblFail.BackColor = Color.FromArgb(80, 0, 0);
                    lblFail.ForeColor = Color.FromArgb(110, 0, 0);
                }
            }
        }

        public string IlblCoreEstimate_Text
        {
            set { lblCoreEstimate.Text = value; }
        }

        /// <summary>
        /// Unlike the other label properties this one is readable, so callers can check the current
        /// reading colour before changing it.
        /// </summary>
        public Color IlblCoreEstimate_ForeColor
        {
            get { return lblCoreEstimate.ForeColor; }
            set { lblCoreEstimate.ForeColor = value; }
        }

        public string IlblPreviousMeasurement_Text
        {
            set { lblPrevious.Text = value; }
        }

        public Color IlblPreviousMeasurement_ForeColor
        {
            set { lblPrevious.ForeColor = value; }
        }

        public string IlblStatus_Text
        {
            set { lblStatus.Text = value; }
        }
    }
}
