using System;
using System.Drawing;
using System.Windows.Forms;

using Ixromex.npException;
using Ixromex.npPemGeni;
using Ixromex.nuCal;
using Ixromex.nuDisplay;
using Ixromex.nuGenicam;
using Ixromex.nuUtility;

namespace Ixromex.nvUi
{
    // Members of the main window that other classes call: the range list, the photon emission
    // camera list, the stability labels and the layout for the display size.
    public partial class vUi : Form
    {
        /// <summary>
        /// Lists the ranges of the current lens as "min to max" in the user's units. With
        /// clear_ the old list is replaced; the caller selects the range afterwards.
        /// </summary>
        public void CreateRangeNames(bool clear_)
        {
            try
            {
                if (clear_) cboRange.Items.Clear();
                for (int range = cboRange.Items.Count; range < uCal.g_NumRanges[uCal.g_Lens]; range++)
                {
                    cboRange.Items.Add(string.Format("{0:0} to {1:0} {2}",
                        uUtility.MetricToCurrUnits_TempNoSub(uCal.g_MinTempC[uCal.g_Lens, range]),
                        uUtility.MetricToCurrUnits_TempNoSub(uCal.g_MaxTempC[uCal.g_Lens, range]),
                        uUtility.g_DegreeString));
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        public void ClearGeniIndexCombo()
        {
            cboPemIndex.Items.Clear();
        }

        /// <summary>
        /// Fills the photon emission camera list from the digitizers found and selects the stored
        /// index.
        /// </summary>
        public void PopulateGeniIndexCombo()
        {
            cboPemIndex.Items.Clear();
            if (uGenicam.g_DigitizerList_Pem != null)
            {
                cboPemIndex.Items.AddRange(uGenicam.g_DigitizerList_Pem);
            }
            IcboPemIndex_SelectedIndex = pPemGeni.g_GeniIndex;
        }

        /// <summary>
        /// Blanks the calibration and region stability captions and readings and gives the
        /// readings back their normal color.
        /// </summary>
        public void ClearCalStabilityLabels()
        {
            lblCalDetSlopeLabel.Text = "";
            lblCalDetCountLabel.Text = "";
            lblRegSlopeLabel.Text = "";
            lblRegCountLabel.Text = "";
            lblCalDetSlope.Text = "";
            lblCalDetCount.Text = "";
            lblRegSlope.Text = "";
            lblRegCount.Text = "";
            lblCalDetSlope.BackColor = SystemColors.Control;
            lblCalDetCount.BackColor = SystemColors.Control;
            lblRegSlope.BackColor = SystemColors.Control;
            lblRegCount.BackColor = SystemColors.Control;
        }

        /// <summary>
        /// Sizes the display panel to the display size in uDisplay, moves the palette, the image
        /// status bar and the side and bottom panels along with it, and fits the window around
        /// them.
        /// </summary>
        public void ResizeForm()
        {
            int right = 0;
            int bottom = 0;
            int dockedBottom = 0;

            try
            {
                panDisplay.Size = new Size(uDisplay.g_DisplayWidth, uDisplay.g_DisplayHeight);
                picPalette.Left = panDisplay.Left + panDisplay.Width + 5;
                picPalette.Top = panDisplay.Top;
                picPalette.Height = panDisplay.Height;
                picPaletteScale.Left = picPalette.Left + picPalette.Width;
                picPaletteScale.Top = panDisplay.Top;
                picPaletteScale.Height = panDisplay.Height;
                staImage.Top = panDisplay.Top + panDisplay.Height;
                staImage.Width = panDisplay.Width;

                positionPalettePanel();
                positionZoomPanel();
                positionPicturePanel();
                positionSubtractPanel();
                positionSequencePanel();
                PositionRegionPanel();

                // Strips docked at the bottom sit below everything else, so their height is added.
                foreach (Control control in Controls)
                {
                    if (!control.Visible) continue;
                    if (control.Dock == DockStyle.Bottom) dockedBottom += control.Height;
                    if (control.Dock != DockStyle.None) continue;
                    right = Math.Max(right, control.Left + control.Width);
                    bottom = Math.Max(bottom, control.Top + control.Height);
                }
                if (WindowState == FormWindowState.Normal)
                {
                    ClientSize = new Size(right + HORIZ_SPACER, bottom + VERT_SPACER + dockedBottom);
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }
    }
}
