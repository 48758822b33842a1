using System;

namespace Ixromex.npPlanck
{
	/* This stand-alone code module is used to provide easy access to the Planck dialog from anywhere within the
	 * application by simply importing this module and issuing a "Showform" command:
	 * import Ixromex.npPlanck
	 * pPlanck.Showform(m_Form);
	 * where: m_Form is a Form representing the callers Owner.
	 */
	internal static class pPlanck
	{
        #region Variables
        public static Ixromex.nvPlanck.vPlanck g_Form;
		public static bool g_FLoaded;
		#endregion

		#region Showform
		/////////////////////////////////////////////////////////////////////////
		//  This routine shows this screen after testing the global flags.
		public static void Showform(System.Windows.Forms.Form owner_)
		{
			try
			{
                if (g_FLoaded == false)
                {
                    if (g_Form == null)
                    {
                        // A disposed form cannot be shown again, so it is recreated after being
                        // closed.
                        g_Form = new Ixromex.nvPlanck.vPlanck();
                    }
                    if (g_Form.IsDisposed == true)
                    {
                        g_Form = new Ixromex.nvPlanck.vPlanck();
                    }

					// Show is modeless and returns at once, unlike the other dialogs, so the
					// Planck screen can stay open while the owner is used.
					g_Form.Show(owner_);
				}
				else
				{
					g_Form.WindowState = System.Windows.Forms.FormWindowState.Normal;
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
