/*
 * Runs the calibration station window. On load it places the form, sets the shared loaded flag on
 * pCalStation and then runs its setup steps. On close it writes the form's top and left back to
 * pCalStation, so the next load can restore that position. Closing the form clears the loaded
 * flag, and key events go to uUtility.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


using Ixromex.nuUtility;
using Ixromex.npException;
using Ixromex.npUserPref;

using MccDaq;

namespace Ixromex.nvCalStation
{
    partial class vCalStation : Form
    {
        private System.ComponentModel.IContainer components = null;

        public vCalStation()
        {
            InitializeComponent();

            this.Text = "Calibration Station";
            ShowInTaskbar = false;
        }

        private void vCalStation_Load(Object sender, System.EventArgs e)
        {
            try
            {
                // With this set, the form sees keystrokes before the focused control does, so the
                // key handlers below receive them.
                KeyPreview = true;
                setFormSizeAndLocation();
                // This stays true until FormClosed sets it back to false.
                npCalStation.pCalStation.g_FLoaded = true;

                initVariables();
                populateControls();
                initControls();

                // This runs last, after the three init steps. If any earlier step throws, it is
                // skipped.
                npCalStation.pCalStation.SetIni_vCalStation();
            }

            catch (Exception ex)
            {
                // Any exception from the steps above ends up here.
                pException.ProcessException(ex, true);
            }
        }

        private void setFormSizeAndLocation()
        {
            System.Drawing.Point p = new Point();
            System.Drawing.Point q = new Point();

            try
            {
                // The saved spot is used only when the preference is on and the form stays fully
                // inside uMain.VUi. For example, with VUi height 900 and form height 761, any
                // saved Top from 0 to 139 is accepted.
                if (pUserPref.g_RemWindowLocAndSize && npCalStation.pCalStation.g_WindowTop >= 0 && npCalStation.pCalStation.g_WindowLeft >= 0
                    && npCalStation.pCalStation.g_WindowTop <= uMain.VUi.Height - this.Height && npCalStation.pCalStation.g_WindowLeft <= uMain.VUi.Width - this.Width)
                {
                    this.Top = npCalStation.pCalStation.g_WindowTop;
                    this.Left = npCalStation.pCalStation.g_WindowLeft;
                }
                else
                {
                    // Set dialog in upper left corner of main program
                    p = new Point(uMain.VUi.IpanSlider_Left + uMain.VUi.IpanSlider_Width, uMain.VUi.IpanSlider_Top);
                    // The point is given in VUi's client coordinates, so it is converted to screen
                    // coordinates before the form is moved there.
                    q = uMain.VUi.PointToScreen(p);
                    this.Location = q;
                }
            }

            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        private void vCalStation_FormClosing(object sender, FormClosingEventArgs e)
        {
            // These are saved here so that setFormSizeAndLocation can restore them on the next
            // load.
            npCalStation.pCalStation.g_WindowTop = this.Top;
            npCalStation.pCalStation.g_WindowLeft = this.Left;
        }

        private void vCalStation_FormClosed(object sender, FormClosedEventArgs e)
        {
            npCalStation.pCalStation.g_FLoaded = false;
        }

        private void vCalStation_KeyDown(object sender, KeyEventArgs e)
        {
            uUtility.KeyIsDown(e);
        }

        private void vCalStation_KeyPress(object sender, KeyPressEventArgs e)
        {
            uUtility.KeyIsPress(e);
        }


        //--------
        // menu functions
        //--------

        #region Menus

        private void initVariables()
        {

        }

        private void populateControls()
        {

        }

        private void initControls()
        {

        }

        private void mnuExit_Click(object sender, EventArgs e)
        {
            // Closing raises FormClosing and then FormClosed, which saves the position and clears
            // the loaded flag.
            this.Close();
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

    }
}
