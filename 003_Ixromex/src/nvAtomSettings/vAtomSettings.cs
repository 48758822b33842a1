/*
 * Shows a small tool window for the camera's serial port, baud rate and uniform shutter touchup
 * settings, which pAtomSettings holds. Each user change goes to a pAtomSettings setter. The public
 * setters at the end let stored values be written back into the controls. The checkbox has
 * AutoCheck off in the designer, so its own clicks never tick it and it changes only through that
 * write-back. Loading fills the lists, places the window, and raises pAtomSettings.g_FLoaded and
 * the main window's toggle button; closing saves the position and lowers both again.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;

using Ixromex.npAtomSettings;
using Ixromex.npException;
using Ixromex.npUserPref;
using Ixromex.nuUtility;

namespace Ixromex.nvAtomSettings
{
    /// <summary>
    /// Camera communication port and uniform shutter touchup settings of the Atom cores. Every
    /// change goes to pAtomSettings, which keeps the value and writes it back to the controls.
    /// </summary>
    internal partial class vAtomSettings : Form
    {
        public vAtomSettings()
        {
            InitializeComponent();
            this.Text = "Camera Communication Settings";
            this.ShowInTaskbar = false;
        }

        private void vAtomSettings_Load(object sender, EventArgs e)
        {
            try
            {
                // KeyPreview sends keys to the form's KeyDown and KeyPress handlers before the
                // focused control gets them, so uUtility sees keys typed in any list or on the
                // slider.
                this.KeyPreview = true;
                setFormLocation();
                // These two tell the rest of the program that the form is open;
                // vAtomSettings_FormClosed lowers both.
                pAtomSettings.g_FLoaded = true;
                uMain.VUi.IbtnAtomSettings_Checked = true;

                // The lists are filled before the settings are pushed, which select items in them.
                populateControls();
                pAtomSettings.SetIni_vAtomSettings();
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
                // The saved corner is used only when remembering is on and it lies between 0 and
                // the main window's size less this form's size. For example, with a main window
                // 768 high and this form 250 high, a saved Top of 600 is past 518, so the default
                // spot is used.
                if (pUserPref.g_RemWindowLocAndSize &&
                    pAtomSettings.g_WindowTop >= 0 && pAtomSettings.g_WindowLeft >= 0 &&
                    pAtomSettings.g_WindowTop <= uMain.VUi.Height - this.Height &&
                    pAtomSettings.g_WindowLeft <= uMain.VUi.Width - this.Width)
                {
                    this.Top = pAtomSettings.g_WindowTop;
                    this.Left = pAtomSettings.g_WindowLeft;
                }
                else
                {
                    // The default spot is just right of the main window's slider panel, level with
                    // its top, converted from the main window's client coordinates to screen
                    // coordinates.
                    this.Location = uMain.VUi.PointToScreen(new Point(uMain.VUi.IpanSlider_Left + uMain.VUi.IpanSlider_Width, uMain.VUi.IpanSlider_Top));
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        private void vAtomSettings_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The position is saved on every close, whether remembering is on or not, so the next
            // Load can use it.
            pAtomSettings.g_WindowTop = this.Top;
            pAtomSettings.g_WindowLeft = this.Left;
        }

        private void vAtomSettings_FormClosed(object sender, FormClosedEventArgs e)
        {
            pAtomSettings.g_FLoaded = false;
            uMain.VUi.IbtnAtomSettings_Checked = false;
        }

        private void vAtomSettings_KeyDown(object sender, KeyEventArgs e)
        {
            uUtility.KeyIsDown(e);
        }

        private void vAtomSettings_KeyPress(object sender, KeyPressEventArgs e)
        {
            uUtility.KeyIsPress(e);
        }

        /// <summary>
        /// The baud list follows E_SerPortBaud in declaration order, so a selected index is the
        /// enum value.
        /// </summary>
        private void populateControls()
        {
            cboComPort.Items.Clear();
            // Only ports present right now are listed; with none, the list stays empty.
            cboComPort.Items.AddRange(SerialPort.GetPortNames());

            cboBaudRate.Items.Clear();
            foreach (string name in Enum.GetNames(typeof(pAtomSettings.E_SerPortBaud)))
            {
                cboBaudRate.Items.Add(name.Replace("baud_", ""));
            }
        }

        private void cboComPort_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // SelectionChangeCommitted fires only for user choices, not for
            // IcboComPort_SelectedIndex, so writing the stored port back does not call the setter
            // again. A null selection is saved as an empty name.
            pAtomSettings.SetIni_ComPortName(cboComPort.SelectedItem == null ? "" : cboComPort.SelectedItem.ToString());
        }

        private void cboBaudRate_SelectionChangeCommitted(object sender, EventArgs e)
        {
            pAtomSettings.SetIni_BaudRate((pAtomSettings.E_SerPortBaud)cboBaudRate.SelectedIndex);
        }

        private void chkUniformShutterTouchups_Click(object sender, EventArgs e)
        {
            // The stored flag is inverted, not the box's Checked state, so the result depends only
            // on pAtomSettings.
            pAtomSettings.SetIni_UniformShutterTouchups(!pAtomSettings.g_UniformShutterTouchups);
        }

        private void trbUniformShutterTouchupLevel_Scroll(object sender, EventArgs e)
        {
            // Scroll is raised only by user moves within the designer's -200..200 range; setting
            // ItrbUniformShutterTouchupLevel_Value does not raise it.
            pAtomSettings.SetIni_UniformShutterTouchupLevel(trbUniformShutterTouchupLevel.Value);
        }

        #region Functions Available to other Forms

        public int IcboComPort_SelectedIndex { set { cboComPort.SelectedIndex = value; } }
        /// <summary>
        /// Returns the index of the item whose text matches name_ ignoring case, or -1 when none
        /// does.
        /// </summary>
        public int Get_cboComPort_FindStringExact(string name_) { return cboComPort.FindStringExact(name_); }
        public int IcboBaudRate_SelectedIndex { set { cboBaudRate.SelectedIndex = value; } }
        public bool IchkUniformShutterTouchups_Checked { set { chkUniformShutterTouchups.Checked = value; } }
        public int ItrbUniformShutterTouchupLevel_Value { set { trbUniformShutterTouchupLevel.Value = value; } }
        public string IlblUniformShutterTouchupLevel_Text { set { lblUniformShutterTouchupLevel.Text = value; } }

        #endregion
    }
}
