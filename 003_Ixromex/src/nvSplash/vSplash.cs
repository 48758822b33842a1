using System;
using System.Windows.Forms;

namespace Ixromex.nvSplash
{
    /// <summary>
    /// Start-up window shown by pSplash while the main window loads; pSplash closes it.
    /// </summary>
    internal partial class vSplash : Form
    {
        public vSplash()
        {
            InitializeComponent();
            lblVersion.Text = "Version " + Application.ProductVersion;
        }
    }
}
