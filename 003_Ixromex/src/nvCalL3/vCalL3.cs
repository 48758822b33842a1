/*
 * A calibration window that does no device work itself. Each button click calls a static pCalL3
 * method, and pCalL3 pushes the values it reads back through the write-only string properties at
 * the end. The form shares state with pCalL3 through static fields. g_FLoaded is true from Load
 * until FormClosed. The window position is saved on closing and restored on the next Load when the
 * user preference allows it and the saved spot fits.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Ixromex.npCalL3;
using Ixromex.npException;
using Ixromex.npUserPref;
using Ixromex.nuUtility;

namespace Ixromex.nvCalL3
{
    /// <summary>
    /// L3 core calibration window: sends the core's commands and shows the values pCalL3 reads
    /// back from it.
    /// </summary>
    internal partial class vCalL3 : Form
    {
        public vCalL3()
        {
            InitializeComponent();
            this.Text = "L3 Calibration";
            this.ShowInTaskbar = false;
        }

        /// <summary>
        /// KeyPreview lets the form's KeyDown and KeyPress handlers see keys before the focused
        /// control, and they pass them on to uUtility. Any exception goes to
        /// pException.ProcessException instead of escaping the Load event.
        /// </summary>
        private void vCalL3_Load(object sender, EventArgs e)
        {
            try
            {
                this.KeyPreview = true;
                setFormLocation();
                pCalL3.g_FLoaded = true;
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
                // The saved position is used only if it is non-negative and leaves room for the
                // whole form inside VUi's size. For example, with VUi 800 high and this form 300
                // high, a saved top of 500 is accepted but 600 falls back to the default
                // placement.
                if (pUserPref.g_RemWindowLocAndSize &&
                    pCalL3.g_WindowTop >= 0 && pCalL3.g_WindowLeft >= 0 &&
                    pCalL3.g_WindowTop <= uMain.VUi.Height - this.Height &&
                    pCalL3.g_WindowLeft <= uMain.VUi.Width - this.Width)
                {
                    this.Top = pCalL3.g_WindowTop;
                    this.Left = pCalL3.g_WindowLeft;
                }
                else
                {
                    // The default puts the form's top-left corner at the right edge of VUi's
                    // slider, level with its top. For example, slider left 10, width 200 and top
                    // 50 give client point (210, 50). That point is converted to screen
                    // coordinates because Location is in screen coordinates.
                    this.Location = uMain.VUi.PointToScreen(new Point(uMain.VUi.IpanSlider_Left + uMain.VUi.IpanSlider_Width, uMain.VUi.IpanSlider_Top));
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        private void vCalL3_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The position is saved here so the next Load can restore it through setFormLocation.
            pCalL3.g_WindowTop = this.Top;
            pCalL3.g_WindowLeft = this.Left;
        }

        private void vCalL3_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Clearing the flag lets pCalL3 tell that this form no longer exists.
            pCalL3.g_FLoaded = false;
        }

        private void vCalL3_KeyDown(object sender, KeyEventArgs e)
        {
            uUtility.KeyIsDown(e);
        }

        private void vCalL3_KeyPress(object sender, KeyPressEventArgs e)
        {
            uUtility.KeyIsPress(e);
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            // Each click handler only forwards to pCalL3, and any results come back through the
            // setters below.
            pCalL3.AconfigurationDataQuery(true);
        }

        private void btnGetUserControl_Click(object sender, EventArgs e)
        {
            pCalL3.AgetUserControl();
        }

        private void btnGetUserParameters_Click(object sender, EventArgs e)
        {
            pCalL3.AgetUserParameters();
        }

        private void btnGetPowerUserControl_Click(object sender, EventArgs e)
        {
            pCalL3.AgetPowerUserControl();
        }

        private void btnTouchup_Click(object sender, EventArgs e)
        {
            pCalL3.AperformTouchupCommand();
        }

        private void btnOpenShutter_Click(object sender, EventArgs e)
        {
            pCalL3.AopenShutter();
        }

        private void btnCloseShutter_Click(object sender, EventArgs e)
        {
            pCalL3.AcloseShutter();
        }

        private void btnEnableAutoTouchup_Click(object sender, EventArgs e)
        {
            pCalL3.AenableAutoTouchup();
        }

        private void btnDisableAutoTouchup_Click(object sender, EventArgs e)
        {
            pCalL3.AdisableAutoTouchup();
        }

        private void btnConfigureIntegrationLoop_Click(object sender, EventArgs e)
        {
            pCalL3.AconfigureIntegrationLoop();
        }

        #region Functions Available to other Forms

        /// <summary>
        /// Write-only setters give outside code access to otherwise private designer controls. They
        /// touch controls directly, so callers must be on the thread that created the form.
        /// </summary>
        public string ItxtIntegrationTime_Text { set { txtIntegrationTime.Text = value; } }
        public string IlblSumPixels_Text { set { lblSumPixels.Text = value; } }
        public string IlblGuideSum_Text { set { lblGuideSum.Text = value; } }
        public string IlblCrosshairsTemp_Text { set { lblCrosshairsTemp.Text = value; } }
        public string IlblControlLoopActual_Text { set { lblControlLoopActual.Text = value; } }
        public string IlblControlLoopSetpoint_Text { set { lblControlLoopSetpoint.Text = value; } }
        public string IlblNLC2Actual_Text { set { lblNLC2Actual.Text = value; } }
        public string IlblNLC2Setpoint_Text { set { lblNLC2Setpoint.Text = value; } }
        public string ItxtSubstrate_Text { set { txtSubstrate.Text = value; } }
        public string IlblGuideTransferCycles_Text { set { lblGuideTransferCycles.Text = value; } }
        public string IlblSceneTransferCycles_Text { set { lblSceneTransferCycles.Text = value; } }
        public string IlblGainCoeffIndex_Text { set { lblGainCoeffIndex.Text = value; } }
        public string IlblStrayEnergy_Text { set { lblStrayEnergy.Text = value; } }
        public string IlblBackgroundEnergy_Text { set { lblBackgroundEnergy.Text = value; } }
        public string ItxtSend_Text { set { txtSend.Text = value; } }
        public string ItxtReceive_Text { set { txtReceive.Text = value; } }

        #endregion
    }
}
