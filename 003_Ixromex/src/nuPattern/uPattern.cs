using System.Windows.Forms;
using Matrox.MatroxImagingLibrary;
using Ixromex.npTLI;
using Ixromex.npLUT;
using Ixromex.nuTLI;
using Ixromex.nuUtility;
using Ixromex.npImage;
using Ixromex.nuImage;
using Ixromex.nu7201;
using Ixromex.npException;

namespace Ixromex.nuPattern
{
	/// <summary>
	/// Holds pattern handling, currently with no members.
	/// </summary>
	static class uPattern
	{
		static uPattern()
		{
			
		}
	}
}
