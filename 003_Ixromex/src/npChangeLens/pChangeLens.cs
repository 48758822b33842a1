using System;
using System.Windows.Forms;

namespace Ixromex.npChangeLens
{
	/* This stand-alone code module is used to provide easy access to the Change Lens dialog from anywhere within the
	 * application by simply importing this module and issuing a "Showform" command:
	 * import Ixromex.npChangeLens
	 * pChangeLens.Showform(m_Form);
	 * where: m_Form is a Form representing the callers Owner.
	 */
	internal static class pChangeLens
	{
        #region Variables
        public static Ixromex.nvChangeLens.vChangeLens g_Form;
		public static bool g_FLoaded;
		#endregion

		#region Showform
		/////////////////////////////////////////////////////////////////////////
		//  This routine shows this screen after testing the global flags.
		public static void Showform(Form owner_)
		{
			try
			{
				if (g_FLoaded == false)
                {
                    // Two checks are needed because a closed form leaves g_Form set to a disposed
                    // object that cannot be shown again.
                    if (g_Form == null)
                    {
                        g_Form = new Ixromex.nvChangeLens.vChangeLens();
                    }
                    if (g_Form.IsDisposed == true)
                    {
                        g_Form = new Ixromex.nvChangeLens.vChangeLens();
                    }

					// ShowDialog blocks until the dialog closes. The else branch only runs if the
					// flag says the form is already loaded.
					g_Form.ShowDialog(owner_);
				}
				else
				{
					// Restore from minimized before Activate, or the form stays hidden in the
					// taskbar.
					g_Form.WindowState = FormWindowState.Normal;
					g_Form.Activate();
				}
			}
			catch (Exception ex)
			{
				npException.pException.ProcessException(ex, true);
            }
		}
		#endregion
	}
}
