/*
 * Shows the program's name and version and mirrors the dialog's open state in pAbout.g_FLoaded and
 * a checked About menu item on the main window. Both are set on load and cleared when the form
 * closes, by whatever means.
 */
using System;
using System.Windows.Forms;

using Ixromex.npAbout;
using Ixromex.npException;
using Ixromex.nuUtility;

namespace Ixromex.nvAbout
{
    /// <summary>
    /// Program information, shown modally from the main window's Help menu.
    /// </summary>
    internal partial class vAbout : Form
    {
        public vAbout()
        {
            InitializeComponent();
            this.Text = "About";
            this.ShowInTaskbar = false;
        }

        private void vAbout_Load(object sender, EventArgs e)
        {
            try
            {
                this.KeyPreview = true;
                pAbout.g_FLoaded = true;
                uMain.VUi.ImnuAbout_Checked = true;
                // The name and version are read at run time from the application's assembly
                // information, not from the designer.
                lblProduct.Text = Application.ProductName;
                lblVersion.Text = "Version " + Application.ProductVersion;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        private void vAbout_FormClosed(object sender, FormClosedEventArgs e)
        {
            pAbout.g_FLoaded = false;
            uMain.VUi.ImnuAbout_Checked = false;
        }

        private void vAbout_KeyDown(object sender, KeyEventArgs e)
        {
            uUtility.KeyIsDown(e);
        }

        private void vAbout_KeyPress(object sender, KeyPressEventArgs e)
        {
            uUtility.KeyIsPress(e);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // OK is also the Accept and Cancel button, so Enter and Escape close the dialog too;
            // the state is reset in FormClosed.
            this.Close();
        }
    }
}
