/*
 * Static class whose static constructor has an empty body.
 */
using System.Windows.Forms;
using Matrox.MatroxImagingLibrary;
using Ixromex.nuUtility;
using Ixromex.nuImage;
using Ixromex.npException;

namespace Ixromex.nuPattern
{
	static class uPattern
	{
		static uPattern()
		{
			
		}
	}
}
