using System;
using System.Drawing;
using System.Windows.Forms;

using Matrox.MatroxImagingLibrary;
using Ixromex.npException;
using Ixromex.npMeasure;
using Ixromex.npUserPref;
using Ixromex.nuUtility;

namespace Ixromex.nvMeasure
{
    /// <summary>
    /// Distance measurement: the pixel size (um per image pixel) and the cursor's distance from
    /// a point region, which the image windows report while the mouse moves and on a click.
    /// </summary>
    internal partial class vMeasure : Form
    {
        // Set while code writes the control, so its ValueChanged does not store the value again.
        private bool p_nudValueChangedByCode;

        // Last distances shown, in image pixels; a click copies them to the click fields.
        private double p_DistX;
        private double p_DistY;
        private bool p_DistValid;

        public vMeasure()
        {
            InitializeComponent();
            this.Text = "Measure";
            this.ShowInTaskbar = false;
        }

        private void vMeasure_Load(object sender, EventArgs e)
        {
            try
            {
                this.KeyPreview = true;
                setFormLocation();
                pMeasure.g_FLoaded = true;
                setMeasureButtons(true);
                ShowRegionMsg(false);
                pMeasure.SetIni_vMeasure();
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
                if (pUserPref.g_RemWindowLocAndSize &&
                    pMeasure.g_WindowTop >= 0 && pMeasure.g_WindowLeft >= 0 &&
                    pMeasure.g_WindowTop <= uMain.VUi.Height - this.Height &&
                    pMeasure.g_WindowLeft <= uMain.VUi.Width - this.Width)
                {
                    this.Top = pMeasure.g_WindowTop;
                    this.Left = pMeasure.g_WindowLeft;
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
        /// The measure buttons of the main, lock-in and phase windows show whether this window is
        /// open.
        /// </summary>
        private void setMeasureButtons(bool checked_)
        {
            uMain.VUi.IbtnMeasure_Checked = checked_;
            if (npLitUi.pLitUi.g_FLoaded) { npLitUi.pLitUi.g_Form.IbtnMeasure_Checked = checked_; }
            if (npLitPhase.pLitPhase.g_FLoaded) { npLitPhase.pLitPhase.g_Form.IbtnMeasure_Checked = checked_; }
        }

        private void vMeasure_FormClosing(object sender, FormClosingEventArgs e)
        {
            pMeasure.g_WindowTop = this.Top;
            pMeasure.g_WindowLeft = this.Left;
        }

        private void vMeasure_FormClosed(object sender, FormClosedEventArgs e)
        {
            pMeasure.g_FLoaded = false;
            setMeasureButtons(false);
        }

        private void vMeasure_KeyDown(object sender, KeyEventArgs e)
        {
            uUtility.KeyIsDown(e);
        }

        private void vMeasure_KeyPress(object sender, KeyPressEventArgs e)
        {
            uUtility.KeyIsPress(e);
        }

        private void btnSettings_Click(object sender, EventArgs e)
        {
            npMeasSettings.pMeasSettings.Showform(uMain.VUi);
        }

        private void nudPixelSize_ValueChanged(object sender, EventArgs e)
        {
            if (p_nudValueChangedByCode) { return; }
            pMeasure.SetIni_PixelSize((double)nudPixelSize.Value);
        }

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

        private static string distText(double pixels_)
        {
            return string.Format("{0:0.0} px   {1:0.0} um", pixels_, pixels_ * pMeasure.g_PixelSize);
        }

        #region Functions Available to other Forms

        public decimal InudPixelSize_Maximum { set { byCode(() => nudPixelSize.Maximum = value); } }
        public decimal InudPixelSize_Minimum { set { byCode(() => nudPixelSize.Minimum = value); } }
        public decimal InudPixelSize_Value { set { byCode(() => nudPixelSize.Value = value); } }

        /// <summary>
        /// True when the graphic at index_ of the list is a point (dot) region.
        /// </summary>
        public bool IsRegionPoint(MIL_ID graphicsList_, int index_)
        {
            MIL_INT graphicType = 0;

            try
            {
                MIL.MgraInquireList(graphicsList_, MIL.M_GRAPHIC_INDEX(index_), MIL.M_DEFAULT, MIL.M_GRAPHIC_TYPE, ref graphicType);
                return graphicType == MIL.M_GRAPHIC_TYPE_DOT;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
                return false;
            }
        }

        /// <summary>
        /// Shows the distance from the point region at index_ to the image pixel (x_, y_).
        /// </summary>
        public void DisplayCursorDistanceFromRegion(int x_, int y_, MIL_ID graphicsList_, int index_)
        {
            double regionX = 0;
            double regionY = 0;

            try
            {
                MIL.MgraInquireList(graphicsList_, MIL.M_GRAPHIC_INDEX(index_), MIL.M_DEFAULT, MIL.M_POSITION_X, ref regionX);
                MIL.MgraInquireList(graphicsList_, MIL.M_GRAPHIC_INDEX(index_), MIL.M_DEFAULT, MIL.M_POSITION_Y, ref regionY);

                p_DistX = x_ - regionX;
                p_DistY = y_ - regionY;
                p_DistValid = true;

                lblDistX.Text = distText(p_DistX);
                lblDistY.Text = distText(p_DistY);
                lblDist.Text = distText(Math.Sqrt(p_DistX * p_DistX + p_DistY * p_DistY));
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Shows the cursor distance fields while the cursor is measured from a point region, and
        /// the hint how to measure otherwise.
        /// </summary>
        public void ShowRegionMsg(bool show_)
        {
            grpCursor.Visible = show_;
            lblHint.Visible = !show_;
        }

        /// <summary>
        /// A click keeps the distances shown at that moment in the click fields.
        /// </summary>
        public void SetClickFields()
        {
            if (!p_DistValid) { return; }
            lblClickDistX.Text = distText(p_DistX);
            lblClickDistY.Text = distText(p_DistY);
            lblClickDist.Text = distText(Math.Sqrt(p_DistX * p_DistX + p_DistY * p_DistY));
        }

        #endregion
    }
}
