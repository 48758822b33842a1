/*
 * Displays the type, a position choice, the dimensions and the standard deviation of the selected
 * region in a tool window, whose fields are filled only by pRegInfo through the write-only members
 * at the end. On load the window restores its position, marks pRegInfo.g_FLoaded, checks the
 * matching button on the main window and then fills itself from the current selection. On close it
 * saves its position into pRegInfo, clears the flag and unchecks the button. Key events are passed
 * to uUtility, as in vPemUi.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Ixromex.npException;
using Ixromex.npRegInfo;
using Ixromex.npUserPref;
using Ixromex.nuGraphics;
using Ixromex.nuUtility;

namespace Ixromex.nvRegInfo
{
    /// <summary>
    /// Shape information of the selected region; pRegInfo reads it from the graphics list and
    /// fills the fields.
    /// </summary>
    internal partial class vRegInfo : Form
    {
        public vRegInfo()
        {
            InitializeComponent();
            this.Text = "Region Properties";
            this.ShowInTaskbar = false;
        }

        private void vRegInfo_Load(object sender, EventArgs e)
        {
            try
            {
                this.KeyPreview = true;
                setFormLocation();
                pRegInfo.g_FLoaded = true;
                // The main window's button mirrors whether this window is open;
                // vRegInfo_FormClosed sets it back to false.
                uMain.VUi.IbtnRegInfo_Checked = true;
                pRegInfo.SetIni_vRegInfo();

                // Shows the region that is already selected when the window opens.
                pRegInfo.ClearInfo();
                // A negative g_RegSelected means nothing is selected, so the fields stay as
                // ClearInfo left them.
                if (uGraphics.g_RegSelected >= 0)
                {
                    pRegInfo.ReadAndDisplayType();
                    pRegInfo.ReadAndDisplayShapeInfo();
                    pRegInfo.ReadAndDisplayStdDev();
                }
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
                // Same rule as in vPemUi: the saved Top and Left are used only if the preference
                // is on and each lies between 0 and the main window's height or width minus this
                // form's.
                if (pUserPref.g_RemWindowLocAndSize &&
                    pRegInfo.g_WindowTop >= 0 && pRegInfo.g_WindowLeft >= 0 &&
                    pRegInfo.g_WindowTop <= uMain.VUi.Height - this.Height &&
                    pRegInfo.g_WindowLeft <= uMain.VUi.Width - this.Width)
                {
                    this.Top = pRegInfo.g_WindowTop;
                    this.Left = pRegInfo.g_WindowLeft;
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

        private void vRegInfo_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stored during FormClosing, while Top and Left still hold the live position, so the
            // next Load can restore it.
            pRegInfo.g_WindowTop = this.Top;
            pRegInfo.g_WindowLeft = this.Left;
        }

        private void vRegInfo_FormClosed(object sender, FormClosedEventArgs e)
        {
            pRegInfo.g_FLoaded = false;
            uMain.VUi.IbtnRegInfo_Checked = false;
        }

        private void vRegInfo_KeyDown(object sender, KeyEventArgs e)
        {
            uUtility.KeyIsDown(e);
        }

        private void vRegInfo_KeyPress(object sender, KeyPressEventArgs e)
        {
            uUtility.KeyIsPress(e);
        }

        #region Functions Available to other Forms

        public string IlblType_Text { set { lblType.Text = value; } }
        public string IlblLineLength_Text { set { lblLineLength.Text = value; } }
        public string IlblRectWidth_Text { set { lblRectWidth.Text = value; } }
        public string IlblRectHeight_Text { set { lblRectHeight.Text = value; } }
        public string IlblAngle_Text { set { lblAngle.Text = value; } }
        public string IlblRadiusX_Text { set { lblRadiusX.Text = value; } }
        public string IlblRadiusY_Text { set { lblRadiusY.Text = value; } }
        public string IlblStdDev_Text { set { lblStdDev.Text = value; } }
        public void IcboPosition_Items_Clear() { cboPosition.Items.Clear(); }
        /// <summary>
        /// Each assignment appends one item, so callers clear the list with
        /// IcboPosition_Items_Clear and then assign once per entry.
        /// </summary>
        public string IcboPosition_Items_Add { set { cboPosition.Items.Add(value); } }
        /// <summary>
        /// An index outside the item list makes ComboBox throw ArgumentOutOfRangeException; -1
        /// clears the selection.
        /// </summary>
        public int IcboPosition_SelectedIndex { set { cboPosition.SelectedIndex = value; } }

        #endregion
    }
}
