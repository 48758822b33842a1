/*
 * Shows a small tool window for junction estimation settings: a checkbox for region dimensions and
 * a numeric box for the scale legend width. User changes go to pJunction through its SetIni_
 * methods, and a new legend width also redraws all graphics. Other code pushes values into the
 * controls through write-only properties, and p_nudValueChangedByCode stops those pushes from
 * coming back as user edits. The window's position is saved to pJunction on closing and restored
 * on load, and pJunction.g_FLoaded is true only between load and close.
 */
using Ixromex.npException;
using Ixromex.npJunction;
using Ixromex.npUserPref;
using Ixromex.nuGraphics;
using Ixromex.nuUtility;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;



namespace Ixromex.nvJunction
{
    internal partial class vJunction : Form
    {
        /// <summary>
        /// True while a property setter is changing the numeric box, so
        /// nudScaleLegendWidth_ValueChanged skips saving and redrawing. Changing Maximum or Minimum
        /// can clamp Value and raise ValueChanged.
        /// </summary>
        private bool p_nudValueChangedByCode;
        //-----------------------------------------------------------
        #region " Methods "

        public vJunction()
            :base()
        {
            //required for Windows Form Designer support
            InitializeComponent();
            this.Text = "Junction Estimation";
            this.ShowInTaskbar = false;

            //Causes mouse wheel event to fire when user scrolls in the scale legend length numeric updown box
            nudScaleLegendWidth.MouseWheel += nudScaleLegendWidth_MouseWheel;
        }

        private void vJunction_Load(object sender, System.EventArgs e)
        {
            try
            {
                this.KeyPreview = true;
                setFormSizeAndLocation();
                pJunction.g_FLoaded = true;
                pJunction.SetIni_vJunction();
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Uses the remembered position only when the preference is on and the saved top-left keeps
        /// the whole form inside uMain.VUi. For example, with VUi 800 high and this form 210 high,
        /// a saved top of 590 is used but 591 is not. Otherwise the form goes just right of the
        /// slider panel, converted from VUi client to screen coordinates.
        /// </summary>
        private void setFormSizeAndLocation()
        {
            Point p=new Point();
            Point p2=new Point();
            try {
                //If screen resolution is higher than set to last time, don't use last window locations
                if ((pUserPref.g_RemWindowLocAndSize == true) && 
                    (pJunction.g_WindowTop >= 0) && 
                    (pJunction.g_WindowLeft >= 0) && 
                    (pJunction.g_WindowTop <= uMain.VUi.Height - this.Height) && 
                    (pJunction.g_WindowLeft <= uMain.VUi.Width - this.Width) ) {

                    this.Top = pJunction.g_WindowTop;
                    this.Left = pJunction.g_WindowLeft;
                } else {  //Resolution higher or not remembering, so set to default start locations
                    p = new Point(uMain.VUi.IpanSlider_Left + uMain.VUi.IpanSlider_Width, uMain.VUi.IpanSlider_Top);
                    p2 = uMain.VUi.PointToScreen(p);
                    this.Location = p2;
                }
            } catch (Exception ex) {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Saved here so setFormSizeAndLocation can restore it the next time the form loads.
        /// </summary>
        private void vJunction_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            pJunction.g_WindowTop = this.Top;
            pJunction.g_WindowLeft = this.Left;
        }

        private void vJunction_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            pJunction.g_FLoaded = false;
        }
        #endregion

        //-----------------------------------------------------------
        #region " Controls "

        private void vJunction_KeyDown(object sender, KeyEventArgs e)
        {
            uUtility.KeyIsDown(e);
        }

        private void vJunction_KeyPress(object sender, KeyPressEventArgs e)
        {
            uUtility.KeyIsPress(e);
        }

        /// <summary>
        /// The checkbox has AutoCheck off, so a click does not tick it; its state changes only
        /// through this setter.
        /// </summary>
        public bool IchkShowRectDims_Checked
        {
            set
            {
                this.chkShowRectDims.Checked = value;
            }
        }

        /// <summary>
        /// If the assignment throws, the catch still clears the flag and the exception is
        /// swallowed.
        /// </summary>
        public decimal InudScaleLegendWidth_Maximum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudScaleLegendWidth.Maximum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public decimal InudScaleLegendWidth_Minimum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudScaleLegendWidth.Minimum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        /// <summary>
        /// A value outside Minimum..Maximum makes NumericUpDown throw, and the catch keeps the old
        /// value.
        /// </summary>
        public decimal InudScaleLegendWidth_Value
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudScaleLegendWidth.Value = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        private void chkShowRectDims_Click(object sender, EventArgs e)
        {
            // Toggles the stored setting from pJunction.g_ShowRectDims, not from the checkbox,
            // which IchkShowRectDims_Checked updates.
            pJunction.SetIni_ShowRectDims(!pJunction.g_ShowRectDims);
        }

        private void nudScaleLegendWidth_ValueChanged(object sender, System.EventArgs e)
        {
            if (p_nudValueChangedByCode) return;
            // The cast drops any fraction, which cannot arise while DecimalPlaces stays at its
            // default of 0.
            pJunction.SetIni_ScaleLegendWidth((int)nudScaleLegendWidth.Value);
            uGraphics.CreateAllGraphicsUI(uGraphics.E_FailSites.viewAll);
        }

        /// <summary>
        /// Moves one Increment per wheel event, whatever the size of Delta, and only if the result
        /// stays in range. With Minimum 1, Increment 1 and Value 1, rolling down does nothing.
        /// Marking the event handled stops the default wheel step from being added.
        /// </summary>
        private void nudScaleLegendWidth_MouseWheel(object sender, MouseEventArgs e)
        {
            try {
                if (e.Delta < 0) { //if the user rolled down
                    if (nudScaleLegendWidth.Value >= nudScaleLegendWidth.Minimum + nudScaleLegendWidth.Increment) {
                        // The flag is false here, so ValueChanged saves the new width and redraws
                        // as for a typed change.
                        nudScaleLegendWidth.Value -= nudScaleLegendWidth.Increment;
                    }
                }

                if (e.Delta > 0)
                {  //if the user rolled up
                    if (nudScaleLegendWidth.Value <= nudScaleLegendWidth.Maximum - nudScaleLegendWidth.Increment) {
                        nudScaleLegendWidth.Value += nudScaleLegendWidth.Increment;
                    }
                }

                ((HandledMouseEventArgs)e).Handled = true;

            } catch(Exception ex) {
                pException.ProcessException(ex, true);
            }
        }
        #endregion

        //-----------------------------------------------------------
        #region " File and Help Menu "

        private void mnuExit_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void mnuHelp_Click(object sender, System.EventArgs e)
        {
            // Opens the junction.html topic of the help file named by uUtility.g_HelpFile.
            Help.ShowHelp(this, uUtility.g_HelpFile, HelpNavigator.Topic, "junction.html");
        }
        #endregion
    }
}
