/*
 * A small tool window that edits keyboard-shortcut settings held in pShortcuts. On load it places
 * itself, marks itself open in pShortcuts.g_FLoaded and on the vUi toggle button, fills every key
 * combo box with the Keys enum names, and calls pShortcuts.SetIni_vShortcuts. User clicks and
 * combo selections go to the matching pShortcuts.SetIni_* call as a negated flag or a combo index.
 * Other code writes values back into the controls through the write-only properties, and closing
 * saves the position and clears the open markers.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Ixromex.nuUtility;
using Ixromex.npShortcuts;
using Ixromex.npException;
using Ixromex.npUserPref;

namespace Ixromex.nvShortcuts
{
    internal partial class vShortcuts : Form
    {
        public vShortcuts()
        {
            InitializeComponent();
            this.Text = "Keyboard Shortcuts";
            this.ShowInTaskbar = false; 
        }

        private void vShortcuts_Load(object sender, EventArgs e)
        {
            try
            {
                this.KeyPreview = true;

                setFormSizeAndLocation();

                // The open flag and the vUi button state are set here and cleared only in
                // vShortcuts_FormClosed.
                pShortcuts.g_FLoaded = true;
                uMain.VUi.IbtnShortcuts_Checked = true;

                // The combo boxes must be filled before SetIni_vShortcuts runs. Setting
                // SelectedIndex on an empty ComboBox throws ArgumentOutOfRangeException.
                populateControls();

                // Initialize variables and controls ...
                initVariables();
                initControls();

                // Initial updates ...
                pShortcuts.SetIni_vShortcuts();
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        private void setFormSizeAndLocation()
        {
            Point _PointUi;
            Point _PointScreen;

            try
            {
                // The saved position is used only if the whole form fits inside vUi's size. For
                // example, if vUi is 1000 wide and this form is 310 wide, the saved Left must be
                // between 0 and 690. Otherwise the form falls back to the slider position.
                if (pUserPref.g_RemWindowLocAndSize &&
                    pShortcuts.g_WindowTop >= 0 &&
                    pShortcuts.g_WindowLeft >= 0 &&
                    pShortcuts.g_WindowTop <= uMain.VUi.Height - this.Height &&
                    pShortcuts.g_WindowLeft <= uMain.VUi.Width - this.Width)
                {
                    // Position the window remembered from a previous execution instance ...
                    this.Top = pShortcuts.g_WindowTop;
                    this.Left = pShortcuts.g_WindowLeft;
                }
                else
                {
                    // Position the window immediately to the right of the vUi slider ...
                    _PointUi = new Point(uMain.VUi.IpanSlider_Left + uMain.VUi.IpanSlider_Width,
                                         uMain.VUi.IpanSlider_Top);
                    // The slider corner is in vUi client coordinates, so it is converted to screen
                    // coordinates before it becomes this form's Location.
                    _PointScreen = uMain.VUi.PointToScreen(_PointUi);
                    this.Location = _PointScreen;
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        private void vShortcuts_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The position is stored here so the next Load can test it in setFormSizeAndLocation.
            pShortcuts.g_WindowTop = this.Top;
            pShortcuts.g_WindowLeft = this.Left;
        }

        private void vShortcuts_FormClosed(object sender, FormClosedEventArgs e)
        {
            pShortcuts.g_FLoaded = false;
            uMain.VUi.IbtnShortcuts_Checked = false;
        }

        private void vShortcuts_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview lets the form see keys before the focused combo box, so shortcut handling
            // in uUtility still works while this window has focus.
            uUtility.KeyIsDown(e);
        }
        private void vShortcuts_KeyPress(object sender, KeyPressEventArgs e)
        {
            uUtility.KeyIsPress(e);
        }

        private void populateControls()
        {
            try
            {
                cboCaptThermImagesKey.Items.Clear();
                cboImageAvgEnableKey.Items.Clear();
                cboLargeImageSizeKey.Items.Clear();
                cboImageOpenKey.Items.Clear();
                cboImageSaveKey.Items.Clear();
                cboSequenceRecordKey.Items.Clear();
                cboRegPointerKey.Items.Clear();
                cboColPalAutoKey.Items.Clear();

                // Each combo gets the same list in the order Enum.GetNames returns, sorted by
                // value. A stored index means a position in this list, not a Keys value. Names
                // that share a value, such as Enter and Return, each take their own slot.
                foreach (string _KeyName in Enum.GetNames(typeof(Keys)))
                {
                    cboCaptThermImagesKey.Items.Add(_KeyName);
                    cboImageAvgEnableKey.Items.Add(_KeyName);
                    cboLargeImageSizeKey.Items.Add(_KeyName);
                    cboImageOpenKey.Items.Add(_KeyName);
                    cboImageSaveKey.Items.Add(_KeyName);
                    cboSequenceRecordKey.Items.Add(_KeyName);
                    cboRegPointerKey.Items.Add(_KeyName);
                    cboColPalAutoKey.Items.Add(_KeyName);
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        private void initVariables()
        {
        }

        private void initControls()
        {
        }

        private void chkEnableShortcuts_Click(object sender, EventArgs e)
        {
            // The checkbox has AutoCheck off, so a click does not change its tick. Only the flag
            // in pShortcuts is flipped, and the box changes only when IchkEnableShortcuts_Checked
            // is set.
            pShortcuts.SetIni_EnableShortcuts(!pShortcuts.g_EnableShortcuts);
        }

        private void chkRequireControlKey_Click(object sender, EventArgs e)
        {
            pShortcuts.SetIni_RequireControlKey(!pShortcuts.g_RequireControlKey);
        }

        private void cboCaptThermImagesKey_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // SelectionChangeCommitted fires only on a user choice, not when SelectedIndex is set
            // in code. Writing through the properties below therefore does not call the SetIni
            // methods again.
            pShortcuts.SetIni_CaptThermImagesKey(cboCaptThermImagesKey.SelectedIndex);
        }
        private void cboImageAvgEnableKey_SelectionChangeCommitted(object sender, EventArgs e)
        {
            pShortcuts.SetIni_ImageAvgEnableKey(cboImageAvgEnableKey.SelectedIndex);
        }
        private void cboLargeImageSizeKey_SelectionChangeCommitted(object sender, EventArgs e)
        {
            pShortcuts.SetIni_LargeImageSizeKey(cboLargeImageSizeKey.SelectedIndex);
        }
        private void cboImageOpenKey_SelectionChangeCommitted(object sender, EventArgs e)
        {
            pShortcuts.SetIni_ImageOpenKey(cboImageOpenKey.SelectedIndex);
        }
        private void cboImageSaveKey_SelectionChangeCommitted(object sender, EventArgs e)
        {
            pShortcuts.SetIni_ImageSaveKey(cboImageSaveKey.SelectedIndex);
        }
        private void cboSequenceRecordKey_SelectionChangeCommitted(object sender, EventArgs e)
        {
            pShortcuts.SetIni_SequenceRecordKey(cboSequenceRecordKey.SelectedIndex);
        }
        private void cboRegPointerKey_SelectionChangeCommitted(object sender, EventArgs e)
        {
            pShortcuts.SetIni_RegPointerKey(cboRegPointerKey.SelectedIndex);
        }
        private void cboColPalAutoKey_SelectionChangeCommitted(object sender, EventArgs e)
        {
            pShortcuts.SetIni_ColPalAutoKey(cboColPalAutoKey.SelectedIndex);
        }

        #region Functions Available to other Forms

        public bool IchkEnableShortcuts_Checked { set { chkEnableShortcuts.Checked = value; } }
        public bool IchkRequireControlKey_Checked { set { chkRequireControlKey.Checked = value; } }
        /// <summary>
        /// The value must be -1 or a valid index into the Keys name list filled in
        /// populateControls. Any other value throws.
        /// </summary>
        public int IcboCaptThermImagesKey_SelectedIndex { set { cboCaptThermImagesKey.SelectedIndex = value; } }
        public int IcboImageAvgEnableKey_SelectedIndex { set { cboImageAvgEnableKey.SelectedIndex = value; } }
        public int IcboLargeImageSizeKey_SelectedIndex { set { cboLargeImageSizeKey.SelectedIndex = value; } }
        public int IcboImageOpenKey_SelectedIndex { set { cboImageOpenKey.SelectedIndex = value; } }
        public int IcboImageSaveKey_SelectedIndex { set { cboImageSaveKey.SelectedIndex = value; } }
        public int IcboSequenceRecordKey_SelectedIndex { set { cboSequenceRecordKey.SelectedIndex = value; } }
        public int IcboRegPointerKey_SelectedIndex { set { cboRegPointerKey.SelectedIndex = value; } }
        public int IcboColPalAutoKey_SelectedIndex { set { cboColPalAutoKey.SelectedIndex = value; } }
        #endregion

        #region File Menu

        private void mnuExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion

        #region Help Menu

        private void mnuHelp_Click(object sender, EventArgs e)
        {
            // This opens the keyboard-shortcuts topic in the help file named by
            // uUtility.g_HelpFile, with this form as the parent.
            Help.ShowHelp(this, uUtility.g_HelpFile, HelpNavigator.Topic, "keyboard-shortcuts.html");
        }

        #endregion
    }
}
