/*
 * Shows one splash form and pumps pending messages so it paints at once; CloseSplash closes that
 * same instance, so ShowSplash must run first.
 */
using System.Windows.Forms;

namespace Ixromex.npSplash
{
    internal static class pSplash
    {
        private static Ixromex.nvSplash.vSplash frmSplash;

        #region PUBLIC FUNCTIONS
        public static void ShowSplash()
        {
            frmSplash = new Ixromex.nvSplash.vSplash();
            frmSplash.Show();
            Application.DoEvents();
        }

        public static void CloseSplash()
        {
            frmSplash.Close();
        }
        #endregion PUBLIC FUNCTIONS
    }
}
