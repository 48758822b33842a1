namespace Ixromex.npAbout
{
	/* This stand-alone code module holds the shared instance of the About dialog and its loaded flag,
	 * so that they can be reached from anywhere within the application by importing this module:
	 * import Ixromex.npAbout
	 */
	internal static class pAbout
	{
	    #region Variables
        /// <summary>
        /// The dialog instance and its loaded flag are kept together so every caller sees the same
        /// state.
        /// </summary>
        public static Ixromex.nvAbout.vAbout  g_Form;
		public static bool g_FLoaded;
		#endregion
	}
}
