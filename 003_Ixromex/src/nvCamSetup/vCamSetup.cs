/*
 * Camera set-up window that passes each user action to static members of pCamSetup and offers
 * write-only properties through which other code fills its labels and numeric controls. Buttons
 * call pCamSetup commands directly. The description, the abort-recovery flag and the two numeric
 * settings go to pCamSetup's SetIni_ methods. Numeric writes from outside run through byCode,
 * which raises p_nudValueChangedByCode so the ValueChanged handlers do not send a code-written
 * value back as a user edit. pCamSetup.g_FLoaded is true from Load until FormClosed, and
 * FormClosing copies the position into pCamSetup.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Ixromex.npCamSetup;
using Ixromex.npException;
using Ixromex.npUserPref;
using Ixromex.nuUtility;

namespace Ixromex.nvCamSetup
{
    /// <summary>
    /// Camera set-up window: the connection settings kept by pCamSetup, the camera commands, and
    /// the meta data pCamSetup shows after reading it from the camera.
    /// </summary>
    internal partial class vCamSetup : Form
    {
        // Set while code writes a control, so its ValueChanged does not store the value again.
        private bool p_nudValueChangedByCode;

        public vCamSetup()
        {
            InitializeComponent();
            this.Text = "Camera Setup";
            this.ShowInTaskbar = false;
        }

        /// <summary>
        /// KeyPreview lets this form's KeyDown and KeyPress see keys before the focused control
        /// does, and passes them on to uUtility. The position is set first, and g_FLoaded is
        /// already true while SetIni_vCamSetup runs. An exception goes to
        /// pException.ProcessException instead of ending the load.
        /// </summary>
        private void vCamSetup_Load(object sender, EventArgs e)
        {
            try
            {
                this.KeyPreview = true;
                setFormLocation();
                pCamSetup.g_FLoaded = true;
                pCamSetup.SetIni_vCamSetup();
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// A saved position is used only when remembering is on and the top-left corner lies
        /// between zero and uMain.VUi's size minus this window's size. For example, with uMain.VUi
        /// 1000 wide and this window 300 wide, a saved Left of 700 is kept and 701 falls back. The
        /// fallback turns the point at the right edge and top of the slider panel from uMain.VUi
        /// client coordinates into screen coordinates.
        /// </summary>
        private void setFormLocation()
        {
            try
            {
                if (pUserPref.g_RemWindowLocAndSize &&
                    pCamSetup.g_WindowTop >= 0 && pCamSetup.g_WindowLeft >= 0 &&
                    pCamSetup.g_WindowTop <= uMain.VUi.Height - this.Height &&
                    pCamSetup.g_WindowLeft <= uMain.VUi.Width - this.Width)
                {
                    this.Top = pCamSetup.g_WindowTop;
                    this.Left = pCamSetup.g_WindowLeft;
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
        /// FormClosing runs before FormClosed, while Top and Left still hold the final position;
        /// setFormLocation reads these values on a later load.
        /// </summary>
        private void vCamSetup_FormClosing(object sender, FormClosingEventArgs e)
        {
            pCamSetup.g_WindowTop = this.Top;
            pCamSetup.g_WindowLeft = this.Left;
        }

        private void vCamSetup_FormClosed(object sender, FormClosedEventArgs e)
        {
            pCamSetup.g_FLoaded = false;
        }

        private void vCamSetup_KeyDown(object sender, KeyEventArgs e)
        {
            uUtility.KeyIsDown(e);
        }

        private void vCamSetup_KeyPress(object sender, KeyPressEventArgs e)
        {
            uUtility.KeyIsPress(e);
        }

        /// <summary>
        /// The description is stored once, when focus leaves the box, not on each keystroke.
        /// </summary>
        private void txtDeviceDescription_Leave(object sender, EventArgs e)
        {
            pCamSetup.SetIni_DeviceDescription(txtDeviceDescription.Text);
        }

        /// <summary>
        /// The new value is the negation of pCamSetup.g_AutoAbortRecovery, not the box's own
        /// Checked state, so the stored flag decides what a click means.
        /// </summary>
        private void chkAutoAbortRecovery_Click(object sender, EventArgs e)
        {
            pCamSetup.SetIni_AutoAbortRecovery(!pCamSetup.g_AutoAbortRecovery);
        }

        private void btnConnect_Click(object sender, EventArgs e)
        {
            pCamSetup.ConnectToDevice();
        }

        private void btnCloseDevice_Click(object sender, EventArgs e)
        {
            pCamSetup.CloseDevice();
        }

        private void btnAbortRecovery_Click(object sender, EventArgs e)
        {
            pCamSetup.AbortRecovery();
        }

        private void btnResetFrameCount_Click(object sender, EventArgs e)
        {
            pCamSetup.ResetFrameCount();
        }

        private void btnResetSensor_Click(object sender, EventArgs e)
        {
            pCamSetup.ResetSensor();
        }

        private void btnInitSensor_Click(object sender, EventArgs e)
        {
            pCamSetup.InitSensor();
        }

        private void btnReadMetaData_Click(object sender, EventArgs e)
        {
            pCamSetup.ReadMetaData();
        }

        /// <summary>
        /// Skipped while byCode is writing the control. The decimal is cast to uint, which drops
        /// any fraction, so 2500.7 would be stored as 2500.
        /// </summary>
        private void nudPipeTimeoutMs_ValueChanged(object sender, EventArgs e)
        {
            if (p_nudValueChangedByCode) { return; }
            pCamSetup.SetIni_PipeTimeoutMs((uint)nudPipeTimeoutMs.Value);
        }

        /// <summary>
        /// Same guard; here the value is cast to int.
        /// </summary>
        private void nudDetTempsPriorCapture_ValueChanged(object sender, EventArgs e)
        {
            if (p_nudValueChangedByCode) { return; }
            pCamSetup.SetIni_DetTempsPriorCapture((int)nudDetTempsPriorCapture.Value);
        }

        /// <summary>
        /// Sets p_nudValueChangedByCode around a change because setting Value raises ValueChanged.
        /// Setting Maximum or Minimum can pull Value into the new range and raise it too. An
        /// ArgumentOutOfRangeException, such as a Value outside Minimum..Maximum, is dropped and
        /// the control keeps its old value. The finally block clears the flag even when another
        /// exception escapes.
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
        /// Write-only setters for other code to fill this window; each label shows the given text
        /// as it is.
        /// </summary>
        public string ItxtDeviceDescription_Text { set { txtDeviceDescription.Text = value; } }
        public bool IchkAutoAbortRecovery_Checked { set { chkAutoAbortRecovery.Checked = value; } }
        public string IlblDetType_Text { set { lblDetType.Text = value; } }
        public string IlblDetSerNum_Text { set { lblDetSerNum.Text = value; } }
        public string IlblDetBoardRev_Text { set { lblDetBoardRev.Text = value; } }
        public string IlblProcBoardRev_Text { set { lblProcBoardRev.Text = value; } }
        public string IlblMicroCodeVer_Text { set { lblMicroCodeVer.Text = value; } }
        public string IlblFpgaCodeVer_Text { set { lblFpgaCodeVer.Text = value; } }
        public string IlblFrameCount_Text { set { lblFrameCount.Text = value; } }
        public string IlblGetTint_Text { set { lblGetTint.Text = value; } }
        public string IlblGetTintMicroS_Text { set { lblGetTintMicroS.Text = value; } }
        public string IlblGetGfid_Text { set { lblGetGfid.Text = value; } }
        public string IlblGetGfidV_Text { set { lblGetGfidV.Text = value; } }
        public string IlblGetGsk_Text { set { lblGetGsk.Text = value; } }
        public string IlblGetGskV_Text { set { lblGetGskV.Text = value; } }
        public string IlblGetGain_Text { set { lblGetGain.Text = value; } }
        public string IlblTherm1J3_Text { set { lblTherm1J3.Text = value; } }
        public string IlblTherm1J3C_Text { set { lblTherm1J3C.Text = value; } }
        public string IlblTherm2J5_Text { set { lblTherm2J5.Text = value; } }
        public string IlblTherm2J5C_Text { set { lblTherm2J5C.Text = value; } }
        public string IlblTherm3J4_Text { set { lblTherm3J4.Text = value; } }
        public string IlblTherm3J4C_Text { set { lblTherm3J4C.Text = value; } }
        public string IlblTherm4J6_Text { set { lblTherm4J6.Text = value; } }
        public string IlblTherm4J6C_Text { set { lblTherm4J6C.Text = value; } }
        public string IlblVtemp_Text { set { lblVtemp.Text = value; } }
        public string IlblVtempC_Text { set { lblVtempC.Text = value; } }
        /// <summary>
        /// Range and Value go through byCode so they do not echo back through ValueChanged.
        /// DecimalPlaces and Increment leave Value unchanged and are set directly.
        /// </summary>
        public decimal InudPipeTimeoutMs_Maximum { set { byCode(() => nudPipeTimeoutMs.Maximum = value); } }
        public decimal InudPipeTimeoutMs_Minimum { set { byCode(() => nudPipeTimeoutMs.Minimum = value); } }
        public int InudPipeTimeoutMs_DecimalPlaces { set { nudPipeTimeoutMs.DecimalPlaces = value; } }
        public decimal InudPipeTimeoutMs_Increment { set { nudPipeTimeoutMs.Increment = value; } }
        public decimal InudPipeTimeoutMs_Value { set { byCode(() => nudPipeTimeoutMs.Value = value); } }
        public decimal InudDetTempsPriorCapture_Maximum { set { byCode(() => nudDetTempsPriorCapture.Maximum = value); } }
        public decimal InudDetTempsPriorCapture_Minimum { set { byCode(() => nudDetTempsPriorCapture.Minimum = value); } }
        public int InudDetTempsPriorCapture_DecimalPlaces { set { nudDetTempsPriorCapture.DecimalPlaces = value; } }
        public decimal InudDetTempsPriorCapture_Increment { set { nudDetTempsPriorCapture.Increment = value; } }
        public decimal InudDetTempsPriorCapture_Value { set { byCode(() => nudDetTempsPriorCapture.Value = value); } }

        #endregion
    }
}
