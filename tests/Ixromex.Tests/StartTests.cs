using System.IO;
using Ixromex.npLicense;
using Ixromex.npUi;
using Ixromex.nuCal;
using Ixromex.nuDisplay;
using Ixromex.nuINI;
using Ixromex.nuUtility;
using Matrox.MatroxImagingLibrary;
using Xunit;

namespace Ixromex.Tests
{
    [Collection("Program")]
    public class StartTests
    {
        readonly ProgramFixture p;
        public StartTests(ProgramFixture p) { this.p = p; }

        [Fact]
        public void StartShowsMainWindowWithTheShippedSettingsReadAndTheLicenceInForce()
        {
            p.Run(() =>
            {
                Assert.True(uMain.VUi.Visible);
                Assert.True(uMain.VUi.MainMenuStrip.Items.Count >= 10);
                Assert.True(pUi.g_FormShown);
                Assert.Equal(uUtility.g_FileDir + "Ixromex.ini", uINI.g_ChangeableSettingsFilename);
                Assert.True(File.Exists(uINI.g_FixedSettingsFilename));
                Assert.Equal(new[] { true, true, true, true, true, true },
                             new[] { uUtility.g_IxromexIniFound, uUtility.g_IxromexCalIniFound, uUtility.g_StageIniFound,
                                     uUtility.g_InstrumentIniFound, uUtility.g_LensCalIniFound, uUtility.g_UniformityIniFound });
                // no camera core in the shipped settings: the program works offline on opened images
                Assert.Equal(uCal.E_Core.none_, uCal.g_Core);
                Assert.NotEqual(MIL.M_NULL, uDisplay.g_milDisplay);
                // the normal operating state, as the Calibration window leaves it: flip, lens calibration and NUC on
                Assert.True(uCal.g_FlipImageEnable && uCal.g_LensCalEnable && Ixromex.npCalibration.pCalibration.g_NucEnable);
                // no licence file ships, so the licensed features stay off
                Assert.Equal(pLicense.E_LicenseStatus.missing_, pLicense.g_LicenseStatus);
                Assert.False(pLicense.g_Lit || pLicense.g_Tmc || pLicense.g_Video || pLicense.g_Thermoscreen);
                Assert.False(Ui.Get<System.Windows.Forms.ToolStripMenuItem>(uMain.VUi, "mnuPemUi").Available);
            });
            Assert.Empty(p.TakeMessages());
        }
    }
}
