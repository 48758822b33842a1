/*
 * Each handler opens its window through the static Showform of that window's class, passing the
 * main window uMain.VUi. Nothing is checked before the call, so any state a window needs is up to
 * that window.
 */
using System;
using System.Windows.Forms;

namespace Ixromex.nvUi
{
    // Menu items of the windows that no other window opens.
    public partial class vUi : Form
    {
        private void mnuCamSetup_Click(object sender, EventArgs e)
        {
            npCamSetup.pCamSetup.Showform(uMain.VUi);
        }

        private void mnuCamOperation_Click(object sender, EventArgs e)
        {
            npCamOperation.pCamOperation.Showform(uMain.VUi);
        }

        /// <summary>
        /// This item and the Atom SDK item are visible only when vUi_Load finds an Atom640,
        /// Atom640_75 or Atom640_75_Sim core.
        /// </summary>
        private void mnuAtomSetup_Click(object sender, EventArgs e)
        {
            npAtomSetup.pAtomSetup.Showform(uMain.VUi);
        }

        private void mnuAtomSDK_Click(object sender, EventArgs e)
        {
            npAtomSDK.pAtomSDK.Showform(uMain.VUi);
        }

        /// <summary>
        /// pCalL3 is the same class that vUi_Load uses to load the correction files for the L3320
        /// core.
        /// </summary>
        private void mnuCalL3_Click(object sender, EventArgs e)
        {
            npCalL3.pCalL3.Showform(uMain.VUi);
        }

        private void mnuCalibration_Click(object sender, EventArgs e)
        {
            // pCalibration also holds the NUC flag that vUi_Load sets, along with the factory mask
            // and NUC loaders that it calls for the Atom, Pico and Atto cores.
            npCalibration.pCalibration.Showform(uMain.VUi);
        }

        private void mnuCalStation_Click(object sender, EventArgs e)
        {
            npCalStation.pCalStation.Showform(uMain.VUi);
        }

        private void mnuPlanck_Click(object sender, EventArgs e)
        {
            npPlanck.pPlanck.Showform(uMain.VUi);
        }

        private void mnuChangeLens_Click(object sender, EventArgs e)
        {
            npChangeLens.pChangeLens.Showform(uMain.VUi);
        }

        /// <summary>
        /// pLensCoef is also the class whose settings vUi_Load reads from LensCal.ini at startup.
        /// </summary>
        private void mnuLensCoef_Click(object sender, EventArgs e)
        {
            npLensCoef.pLensCoef.Showform(uMain.VUi);
        }

        private void mnuLensCorrect_Click(object sender, EventArgs e)
        {
            npLensCorrect.pLensCorrect.Showform(uMain.VUi);
        }

        private void mnuHiddenSettings_Click(object sender, EventArgs e)
        {
            npHiddenSettings.pHiddenSettings.Showform(uMain.VUi);
        }

        private void mnuNoise_Click(object sender, EventArgs e)
        {
            npNoise.pNoise.Showform(uMain.VUi);
        }

        private void mnuPerformance_Click(object sender, EventArgs e)
        {
            npPerformance.pPerformance.Showform(uMain.VUi);
        }

        private void mnuJunction_Click(object sender, EventArgs e)
        {
            npJunction.pJunction.Showform(uMain.VUi);
        }

        private void mnuPemUi_Click(object sender, EventArgs e)
        {
            npPemUi.pPemUi.Showform(uMain.VUi);
        }

        private void mnuTestCode_Click(object sender, EventArgs e)
        {
            npTestCode.pTestCode.Showform(uMain.VUi);
        }

        /// <summary>
        /// pLicense also carries the g_Thermoscreen flag that decides whether vUi_Load opens the
        /// screening windows.
        /// </summary>
        private void mnuLicense_Click(object sender, EventArgs e)
        {
            npLicense.pLicense.Showform(uMain.VUi);
        }
    }
}
