/*
 * Handles the main window's life-cycle and key events, passing state between the classes mainly
 * through their static g_ fields. Load builds every settings path and records which files exist,
 * then reads the INI files, sets up MIL, loads the correction images for the current core and lays
 * out menus, panels and palette. Shown then lifts the startup block on image processing and
 * processes the first image. FormClosing stops any running capture before the MIL cleanup.
 */
using System;
using System.IO;
using System.Windows.Forms;

using Ixromex.npBpr;
using Ixromex.npCalibration;
using Ixromex.npCalL3;
using Ixromex.npException;
using Ixromex.npLensCal;
using Ixromex.npLensCoef;
using Ixromex.npLicense;
using Ixromex.npShortcuts;
using Ixromex.npSplash;
using Ixromex.npUi;
using Ixromex.npUniformity;
using Ixromex.npUserPref;
using Ixromex.nuCal;
using Ixromex.nuDisplay;
using Ixromex.nuGraphics;
using Ixromex.nuImage;
using Ixromex.nuINI;
using Ixromex.nuMil;
using Ixromex.nuPalette;
using Ixromex.nuTs;
using Ixromex.nuUtility;

namespace Ixromex.nvUi
{
    // Start and close of the program: the settings files are read, the MIL resources allocated and
    // the settings applied before the main window shows; on close the MIL resources are freed.
    public partial class vUi : Form
    {
        /// <summary>
        /// Any exception thrown here is passed to pException.ProcessException with true. A fatal
        /// error from the MIL setup ends the load early and closes the window.
        /// </summary>
        private void vUi_Load(object sender, EventArgs e)
        {
            try
            {
                pSplash.ShowSplash();
                // No image is processed until every buffer exists and the window is shown.
                uMain.g_PreventProcessImageAtStartup = true;
                // The normal operating state, the one the Calibration window restores when it closes.
                uCal.g_FlipImageEnable = true;
                uCal.g_LensCalEnable = true;
                pCalibration.g_NucEnable = true;

                // Every file lives under uUtility.g_FileDir except the factory bad-pixel mask,
                // which comes from uUtility.g_AppDir.
                uINI.g_FixedSettingsFilename = uUtility.g_FileDir + "IxromexCal.ini";
                uINI.g_ChangeableSettingsFilename = uUtility.g_FileDir + "Ixromex.ini";
                uINI.g_StageFilename = uUtility.g_FileDir + "Stage.ini";
                uINI.g_InstFilename = uUtility.g_FileDir + "Instrument.ini";
                uINI.g_LensCalIniFilename = uUtility.g_FileDir + "Lens Calibration\\LensCal.ini";
                uINI.g_UniformityCorrectionFilename = uUtility.g_FileDir + "Uniformity.ini";
                uINI.g_LicenseFilename = uUtility.g_FileDir + "License\\License.olic";
                uINI.g_UserBprFilename = uUtility.g_FileDir + "BPR\\UserBprMask.imb";
                uINI.g_FactoryBprFilename = uUtility.g_AppDir + "Calibration\\BprMask.imb";

                // Each flag records whether its file exists, but nothing here skips a loader when
                // one is missing; every loader below is given its path regardless.
                uUtility.g_IxromexCalIniFound = File.Exists(uINI.g_FixedSettingsFilename);
                uUtility.g_IxromexIniFound = File.Exists(uINI.g_ChangeableSettingsFilename);
                uUtility.g_StageIniFound = File.Exists(uINI.g_StageFilename);
                uUtility.g_InstrumentIniFound = File.Exists(uINI.g_InstFilename);
                uUtility.g_LensCalIniFound = File.Exists(uINI.g_LensCalIniFilename);
                uUtility.g_UniformityIniFound = File.Exists(uINI.g_UniformityCorrectionFilename);
                uUtility.g_LicenseFileFound = File.Exists(uINI.g_LicenseFilename);
                uUtility.g_UserBprMaskFound = File.Exists(uINI.g_UserBprFilename);
                uUtility.g_FactoryBprMaskFound = File.Exists(uINI.g_FactoryBprFilename);

                // The preferences come first: they decide whether missing settings are reported.
                pUserPref.LoadINI(uINI.g_ChangeableSettingsFilename);
                // The shortcuts are read from the same changeable settings file as the
                // preferences.
                pShortcuts.LoadINI(uINI.g_ChangeableSettingsFilename);
                uINI.LoadFixed_All(uINI.g_FixedSettingsFilename);
                uINI.LoadChangeable_All(uINI.g_ChangeableSettingsFilename);
                uINI.LoadStage_All(uINI.g_StageFilename);
                uINI.LoadInst_All(uINI.g_InstFilename);
                // The lens calibration and the lens coefficients both read the same LensCal.ini.
                pLensCal.LoadAllINI(uINI.g_LensCalIniFilename, false);
                pLensCoef.LoadAllINI(uINI.g_LensCalIniFilename, false);
                pUniformity.LoadINI(uINI.g_UniformityCorrectionFilename);

                uMil.ProgramStartMilSetup();
                // On a fatal MIL error the splash closes and the window closes without loading any
                // image files or setting up the controls.
                if (pException.g_FatalError)
                {
                    pSplash.CloseSplash();
                    Close();
                    return;
                }

                // The user bad-pixel mask loads for every core, but the switch loads core-specific
                // files only for the cores listed. Any other core value loads nothing here.
                pBpr.LoadUserBprMask();
                switch (uCal.g_Core)
                {
                    case uCal.E_Core.L3320:
                        pCalL3.LoadImageCorrectionFiles();
                        break;
                    case uCal.E_Core.Atom640:
                    case uCal.E_Core.Atom640_75:
                    case uCal.E_Core.Atom640_75_Sim:
                    case uCal.E_Core.Pico640:
                    case uCal.E_Core.Atto320:
                    case uCal.E_Core.Atto640:
                    case uCal.E_Core.Atto1280:
                        pCalibration.LoadFactoryBprMask();
                        // The NUC error coefficients are built in the next step, so the NUC images
                        // must be loaded first.
                        pCalibration.LoadNucImages();
                        pCalibration.CreateNucErrorCoeffs();
                        break;
                }
                // The lens calibration images are read from the same Lens Calibration folder that
                // holds LensCal.ini.
                pLensCal.LoadAllImages(uUtility.g_FileDir + "Lens Calibration\\", false);
                pUniformity.LoadImages();

                // The menus, buttons, panels and labels are set up here, after the settings and
                // the core have been loaded.
                SetupTopMenubarVisibility();
                SetupButtonVisibility();
                SetupPanelVisibility();
                SetupLabelVisibility();
                // The Atom setup and SDK windows work on the settings that only the Atom cores load.
                mnuAtomSetup.Visible = mnuAtomSDK.Visible = uCal.g_Core == uCal.E_Core.Atom640 || uCal.g_Core == uCal.E_Core.Atom640_75 ||
                                       uCal.g_Core == uCal.E_Core.Atom640_75_Sim;

                // The slider scale range has to be settled before it is drawn. Its limits are kept
                // in Celsius and converted to the current units only for drawing.
                uPalette.SetMinMaxInputBoxRanges();
                uPalette.CheckAndExpandSliderScaleRange();
                IDrawSliderScale(uUtility.MetricToCurrUnits_Temp(uPalette.g_SliderScaleRangeMinC),
                                 uUtility.MetricToCurrUnits_Temp(uPalette.g_SliderScaleRangeMaxC));
                uPalette.DrawCurrentSliderPositions();
                uPalette.UpdateDefaultMaxMinLabels();
                uUtility.SetIni_All(true, true, true, true);
                uDisplay.SetIni_uDisplay();
                // The screening windows belong to the screening station only.
                if (pLicense.g_Thermoscreen)
                {
                    uTs.SetIni_uTs();
                    npTsUi.pTsUi.Showform(uMain.VUi);
                }

                // The startup region opens while the splash is still up. The splash closes only on
                // this path or on the fatal-error path; an exception closes neither.
                uGraphics.OpenStartupRegion();
                pSplash.CloseSplash();
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Runs once the window is visible. It clears the block set in Load and processes one image
        /// without capturing, so the first image appears only after every buffer has been loaded.
        /// </summary>
        private void vUi_Shown(object sender, EventArgs e)
        {
            pUi.g_FormShown = true;
            uMain.g_PreventProcessImageAtStartup = false;
            uImage.ProcessImage(uImage.E_CaptureType.noCapture, false, false, false);
        }

        /// <summary>
        /// Key handling is passed straight to uUtility.
        /// </summary>
        private void vUi_KeyDown(object sender, KeyEventArgs e)
        {
            uUtility.KeyIsDown(e);
        }

        private void vUi_KeyPress(object sender, KeyPressEventArgs e)
        {
            uUtility.KeyIsPress(e);
        }

        /// <summary>
        /// e.Cancel is never set, so the window always closes, even after an exception.
        /// </summary>
        private void vUi_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (uImage.g_Capturing)
                {
                    // A running capture is stopped with its own capture type before the MIL
                    // resources it uses are freed.
                    uImage.Set_Capturing(uImage.g_CaptureType, false, true, true);
                }
                uMil.ProgramCloseMilCleanup();
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }
    }
}
