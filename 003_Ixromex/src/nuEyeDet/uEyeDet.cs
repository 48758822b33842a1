using System;
using System.Windows.Forms;
using Matrox.MatroxImagingLibrary;
using Ixromex.nuUtility;
using Ixromex.npException;
using Ixromex.nuImage;

namespace Ixromex.nuEyeDet
{
	/// <summary>
	/// Eye detection buffer handling; both methods have empty bodies, so calling them has no
	/// effect.
	/// </summary>
	static class uEyeDet
	{												// handle eye detection
		#region Constructors

		static uEyeDet()
		{
		}

		#endregion Constructors

		#region Public Methods

		/// <summary>
		/// Meant to be paired with FreeMILBuffers, but neither method allocates or frees anything.
		/// </summary>
		public static void AllocateMilBuffers()
		{																// allocate mil buffers for eye detection
			try
			{
			}
			catch (Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}

		public static void FreeMILBuffers()
		{																// free MIL buffers for eye detection
			try
			{
			}
			catch (Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}

		#endregion Public Methods
	}
}
