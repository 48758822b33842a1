using System;
using System.Drawing;
using System.Windows.Forms;

using Ixromex.npException;
using Ixromex.npProgress;
using Ixromex.nuUtility;

namespace Ixromex.nvProgress
{
    /// <summary>
    /// Progress window driven by pProgress. Cancel only raises pProgress.g_OperationWasCanceled;
    /// the running operation reads the flag and stops itself.
    /// </summary>
    internal partial class vProgress : Form
    {
        public vProgress()
        {
            InitializeComponent();
            this.ShowInTaskbar = false;
        }

        private void vProgress_Load(object sender, EventArgs e)
        {
            try
            {
                pProgress.g_FLoaded = true;
                // Centred over the main window, which owns this window.
                this.Location = new Point(uMain.VUi.Left + (uMain.VUi.Width - this.Width) / 2,
                                          uMain.VUi.Top + (uMain.VUi.Height - this.Height) / 2);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        private void vProgress_FormClosed(object sender, FormClosedEventArgs e)
        {
            pProgress.g_FLoaded = false;
            // The forms that the show disabled are enabled again when the window goes away.
            if (!uMain.VUi.ImstMainMenu_Enabled) { uUtility.EnableAllOpenForms(true); }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            pProgress.g_OperationWasCanceled = true;
            btnCancel.Enabled = false;
            lblMessage.Text = "Canceling...";
        }

        #region Functions Available to other Forms

        public bool IbtnCancel_Enabled { set { btnCancel.Enabled = value; } }
        public string IlblMessage_Text { set { lblMessage.Text = value; } }
        public int IproProgress_Minimum { set { proProgress.Minimum = value; } }
        public int IproProgress_Maximum { set { proProgress.Maximum = value; } }
        public int IproProgress_Value { set { proProgress.Value = value; } }

        #endregion
    }
}
