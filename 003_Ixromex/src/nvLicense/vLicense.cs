/*
 * Displays the license state held in pLicense in a window whose controls the user cannot change.
 * Load positions the form, sets pLicense.g_FLoaded and fills the controls once through
 * showLicense. The frame-rate radio buttons and feature check boxes have AutoCheck off and the
 * serial number box is read-only. Their state changes only through showLicense, Set_FrameRate and
 * the I* properties, and Get_FrameRate and the check box getters read it back. FormClosing stores
 * the position for setFormLocation, and FormClosed clears g_FLoaded.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Ixromex.npCamSetup;
using Ixromex.npException;
using Ixromex.npLicense;
using Ixromex.npUserPref;
using Ixromex.nuUtility;

namespace Ixromex.nvLicense
{
    /// <summary>
    /// Shows the license in force: its status, camera serial number, frame rate and features.
    /// The controls only display; pLicense.ReadLicense writes them while the window is open.
    /// </summary>
    internal partial class vLicense : Form
    {
        public vLicense()
        {
            InitializeComponent();
            this.Text = "License";
            this.ShowInTaskbar = false;
        }

        private void vLicense_Load(object sender, EventArgs e)
        {
            try
            {
                // Routes keys to the form's KeyDown and KeyPress handlers before the focused
                // control, so uUtility sees them.
                this.KeyPreview = true;
                setFormLocation();
                // Set before showLicense fills the controls; vLicense_FormClosed resets it to
                // false.
                pLicense.g_FLoaded = true;
                showLicense();
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// The serial number, frame rate and features are shown only for a valid license; for any
        /// other status they stay empty.
        /// </summary>
        private void showLicense()
        {
            // Any status value other than the three named cases is shown as Unknown.
            switch (pLicense.g_LicenseStatus)
            {
                case pLicense.E_LicenseStatus.missing_: lblLicenseStatus.Text = "Missing"; break;
                case pLicense.E_LicenseStatus.notValid_: lblLicenseStatus.Text = "Not Valid"; break;
                case pLicense.E_LicenseStatus.valid_: lblLicenseStatus.Text = "Valid"; break;
                default: lblLicenseStatus.Text = "Unknown"; break;
            }
            if (pLicense.g_LicenseStatus == pLicense.E_LicenseStatus.valid_)
            {
                txtLicCamSerNum.Text = pLicense.g_LicCamSerNum;
                // Set_FrameRate assigns all five radio buttons. A frame rate equal to one of the
                // five members checks exactly that button; any other value leaves none checked.
                Set_FrameRate(pLicense.g_FrameRate);
                chkPassword.Checked = pLicense.g_Password;
                chkLinearStages.Checked = pLicense.g_LinearStages;
                chkThermalStage.Checked = pLicense.g_ThermalStage;
                chkVideo.Checked = pLicense.g_Video;
                chkRelays.Checked = pLicense.g_Relays;
                chkInstrument.Checked = pLicense.g_Instrument;
                chkLit.Checked = pLicense.g_Lit;
                chkDefectDepth.Checked = pLicense.g_DefectDepth;
                chkTmc.Checked = pLicense.g_Tmc;
                chkPositioningBlocks.Checked = pLicense.g_PositioningBlocks;
                chkThermoscreen.Checked = pLicense.g_Thermoscreen;
                chkPem.Checked = pLicense.g_Pem;
            }
        }

        private void setFormLocation()
        {
            try
            {
                // The saved position is reused only when the preference is on and the form fits
                // within the main form's Width and Height. For example, with VUi 800 high and this
                // form 360 high, a saved Top of 500 fails (500 > 440) and the fallback is used.
                if (pUserPref.g_RemWindowLocAndSize &&
                    pLicense.g_WindowTop >= 0 && pLicense.g_WindowLeft >= 0 &&
                    pLicense.g_WindowTop <= uMain.VUi.Height - this.Height &&
                    pLicense.g_WindowLeft <= uMain.VUi.Width - this.Width)
                {
                    this.Top = pLicense.g_WindowTop;
                    this.Left = pLicense.g_WindowLeft;
                }
                else
                {
                    // The fallback places the form at the right edge and top of the main form's
                    // slider panel, converted from VUi client coordinates to screen coordinates.
                    this.Location = uMain.VUi.PointToScreen(new Point(uMain.VUi.IpanSlider_Left + uMain.VUi.IpanSlider_Width, uMain.VUi.IpanSlider_Top));
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        private void vLicense_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Saved on every close so setFormLocation can offer them again, subject to its bounds
            // check.
            pLicense.g_WindowTop = this.Top;
            pLicense.g_WindowLeft = this.Left;
        }

        private void vLicense_FormClosed(object sender, FormClosedEventArgs e)
        {
            pLicense.g_FLoaded = false;
        }

        private void vLicense_KeyDown(object sender, KeyEventArgs e)
        {
            uUtility.KeyIsDown(e);
        }

        private void vLicense_KeyPress(object sender, KeyPressEventArgs e)
        {
            uUtility.KeyIsPress(e);
        }

        #region Functions Available to other Forms

        /// <summary>
        /// Because AutoCheck is off, user clicks do not toggle these boxes; these setters and
        /// showLicense set them in code.
        /// </summary>
        public bool IchkPassword_Checked { get { return chkPassword.Checked; } set { chkPassword.Checked = value; } }
        public bool IchkLinearStages_Checked { get { return chkLinearStages.Checked; } set { chkLinearStages.Checked = value; } }
        public bool IchkThermalStage_Checked { get { return chkThermalStage.Checked; } set { chkThermalStage.Checked = value; } }
        public bool IchkVideo_Checked { get { return chkVideo.Checked; } set { chkVideo.Checked = value; } }
        public bool IchkRelays_Checked { get { return chkRelays.Checked; } set { chkRelays.Checked = value; } }
        public bool IchkInstrument_Checked { get { return chkInstrument.Checked; } set { chkInstrument.Checked = value; } }
        public bool IchkLit_Checked { get { return chkLit.Checked; } set { chkLit.Checked = value; } }
        public bool IchkDefectDepth_Checked { get { return chkDefectDepth.Checked; } set { chkDefectDepth.Checked = value; } }
        public bool IchkTmc_Checked { get { return chkTmc.Checked; } set { chkTmc.Checked = value; } }
        public bool IchkPositioningBlocks_Checked { get { return chkPositioningBlocks.Checked; } set { chkPositioningBlocks.Checked = value; } }
        public bool IchkThermoscreen_Checked { get { return chkThermoscreen.Checked; } set { chkThermoscreen.Checked = value; } }
        public bool IchkPem_Checked { get { return chkPem.Checked; } set { chkPem.Checked = value; } }
        /// <summary>
        /// Write-only; nothing here reads the serial number back from the form.
        /// </summary>
        public string ItxtLicCamSerNum_Text { set { txtLicCamSerNum.Text = value; } }

        /// <summary>
        /// Tests the buttons in a fixed order and returns the first one checked. When none is
        /// checked, as after a license that is not valid, it returns offline_, the same value the
        /// Offline button gives.
        /// </summary>
        public pCamSetup.E_FrameRate Get_FrameRate()
        {
            if (radOffline.Checked) { return pCamSetup.E_FrameRate.offline_; }
            if (rad857Hz.Checked) { return pCamSetup.E_FrameRate.Hz857_; }
            if (rad9Hz.Checked) { return pCamSetup.E_FrameRate.Hz9_; }
            if (rad30Hz.Checked) { return pCamSetup.E_FrameRate.Hz30_; }
            if (rad60Hz.Checked) { return pCamSetup.E_FrameRate.Hz60; }
            return pCamSetup.E_FrameRate.offline_;
        }

        /// <summary>
        /// Every button is assigned, not just the matching one. With AutoCheck off, checking one
        /// radio button does not uncheck the others in the group, so each must be set explicitly.
        /// For Hz30_, only rad30Hz ends up checked.
        /// </summary>
        public void Set_FrameRate(pCamSetup.E_FrameRate frameRate_)
        {
            radOffline.Checked = (frameRate_ == pCamSetup.E_FrameRate.offline_);
            rad857Hz.Checked = (frameRate_ == pCamSetup.E_FrameRate.Hz857_);
            rad9Hz.Checked = (frameRate_ == pCamSetup.E_FrameRate.Hz9_);
            rad30Hz.Checked = (frameRate_ == pCamSetup.E_FrameRate.Hz30_);
            rad60Hz.Checked = (frameRate_ == pCamSetup.E_FrameRate.Hz60);
        }

        #endregion
    }
}
