using System;
using System.IO;
using Ixromex.npException;
using Ixromex.npMsgBox;
using Ixromex.npLicense;
using Ixromex.nuCal;
using Ixromex.nuImage;
using Ixromex.nuPalette;
using Ixromex.nuSeq;

namespace Ixromex.nuUtility
{
    static partial class uUtility
    {
        //--------------------------------------------------------------------
        // SETTINGS
        //--------------------------------------------------------------------

        /// <summary>
        /// Called by uINI.LoadFixed_All for the L3320 and Atom cores, which carry no licence file:
        /// the licence flags stay as pLicense left them and the status bar shows the camera serial
        /// number of the fixed settings instead of the licensed one.
        /// </summary>
        public static bool LoadINIFixed_Startup(string filename_)
        {
            g_IxromexCalIniFound = File.Exists(filename_);
            uMain.VUi.IlblLicSerNum_Text = uCal.g_IniCamSerNum;
            return g_IxromexCalIniFound;
        }

        /// <summary>
        /// Pushes every loaded setting back through its module's SetIni_ method, so the windows and
        /// the side effects follow the values in memory (after opening settings, a project, or a
        /// unit change). forceLensChange_ goes to uCal, createGraphics_ to the region graphics,
        /// setCamera_ sends the video and photon emission camera settings to the cameras, and
        /// updateNonImageSub_ goes to uPalette.
        /// </summary>
        public static void SetIni_All(bool forceLensChange_, bool createGraphics_, bool setCamera_, bool updateNonImageSub_)
        {
            try
            {
                npUserPref.pUserPref.SetIni_vUserPreferences(true);
                npShortcuts.pShortcuts.SetIni_vShortcuts();

                uCal.SetIni_UCal(forceLensChange_);
                npNetwork.pNetwork.SetIni_vNetwork();
                uImage.SetIni_UImage();
                npMessages.pMessages.SetIni_vMessages();
                npMsgGeni.pMsgGeni.SetIni_vMsgGeni();
                npCamOperation.pCamOperation.SetIni_vCamOperation();

                switch (uCal.g_Core)
                {
                    case uCal.E_Core.Atom640:
                    case uCal.E_Core.Atom640_75:
                    case uCal.E_Core.Atom640_75_Sim:
                        npCalibration.pCalibration.SetIni_vCalibration();
                        npAtomSettings.pAtomSettings.SetIni_vAtomSettings();
                        npAtomSetup.pAtomSetup.SetIni_vAtomSetup();
                        break;
                    case uCal.E_Core.Pico640:
                    case uCal.E_Core.Atto320:
                    case uCal.E_Core.Atto640:
                    case uCal.E_Core.Atto1280:
                        npCalibration.pCalibration.SetIni_vCalibration();
                        npCamSetup.pCamSetup.SetIni_vCamSetup();
                        break;
                }

                npETable.pETable.SetIni_vETable();
                npUi.pUi.SetIni_vUi();
                npHiddenSettings.pHiddenSettings.SetIni_vHiddenSettings();
                npHisto.pHisto.SetIni_vHisto();
                npImageFolder.pImageFolder.SetIni_vImageFolder();
                npTsReview.pTsReview.SetIni_vTsReview();
                // The video and photon emission cameras, like their MIL systems, exist only when licensed.
                if (pLicense.g_Video)
                {
                    npVidUi.pVidUi.SetIni_vVidUi(false);
                    npVidSettings.pVidSettings.SetIni_vVidSettings(setCamera_, setCamera_);
                    npVidGeni.pVidGeni.SetIni_vVidGeni(setCamera_, setCamera_);
                }
                if (pLicense.g_Pem)
                {
                    npPemSettings.pPemSettings.SetIni_vPemSettings(setCamera_, setCamera_);
                }

                uSeq.SetIni_USeq();
                npRelay.pRelay.SetIni_vRelay(npRelay.pRelay.E_TestType.seq);
                if (npThermalStage.pThermalStage.g_FLoaded) npThermalStage.pThermalStage.SetIni_vThermalStage();
                npOverUi.pOverUi.SetIni_vOverUi();
                npOverSettings.pOverSettings.SetIni_vOverSettings();
                npOverManual.pOverManual.SetIni_vOverManual();
                npLineProf.pLineProf.SetIni_vLineProfile();
                npStripChart.pStripChart.SetIni_vStripChart();

                uPalette.SetIni_UPalette(updateNonImageSub_);
                nuGraphics.uGraphics.SetIni_UGraphics(createGraphics_);
                npRegInfo.pRegInfo.SetIni_vRegInfo();
                npMeasure.pMeasure.SetIni_vMeasure();
                npMeasSettings.pMeasSettings.SetIni_vMeasSettings();

                npLitUi.pLitUi.SetIni_vLitUi(createGraphics_);
                npLitSetup.pLitSetup.SetIni_vLitSetup();
                npRelay.pRelay.SetIni_vRelay(npRelay.pRelay.E_TestType.lit);
                npLitAdvSettings.pLitAdvSettings.SetIni_vLitAdvSettings();
                npLitPhase.pLitPhase.SetIni_vLitPhase(createGraphics_);
                npLitOverlayPal.pLitOverlayPal.SetIni_vLitOverlay();
                npLitAdvSaveExp.pLitAdvSaveExp.SetIni_vLitAdvSaveExp();

                npTmcUi.pTmcUi.SetIni_vTmcUi();
                npTmcTime.pTmcTime.SetIni_vTmcTime();
                npTmcModel.pTmcModel.SetIni_vTmcModel();
                npTmcOverheat.pTmcOverheat.SetIni_vTmcOverheat();
                npRelay.pRelay.SetIni_vRelay(npRelay.pRelay.E_TestType.tmc);

                npTsUi.pTsUi.SetIni_vTsUi();
                npTsSetup.pTsSetup.SetIni_vTsSetup();
                npTsAdv.pTsAdv.SetIni_vTsAdv();
                npTsViol.pTsViol.SetIni_vTsViol();
                npMean.pMean.SetIni_vMean();
                npPerformance.pPerformance.SetIni_vPerformance();
                npNoise.pNoise.SetIni_vNoise();
                npBpr.pBpr.SetIni_vBpr();
                npTestCode.pTestCode.SetIni_vTestCode();
                npLitDepth.pLitDepth.SetIni_vDepth();
                npStatus.pStatus.SetIni_vStatus();
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// After a unit change, redraws what shows temperatures but is not a setting: the image
        /// labels, the palette scales and limit boxes, the region grid limits, the strip chart and the processed image.
        /// </summary>
        public static void UpdateNonINI_UnitChange()
        {
            try
            {
                uMain.VUi.IlblImageBackgroundTemp_Text = string.Format(npUserPref.pUserPref.g_TempResString, MetricToCurrUnits_TempNoSub(uImage.g_BkgndTempCImage)) + g_DegreeString;
                uSeq.DisplaySeqInfo();

                uPalette.SetMinMaxInputBoxRanges();
                uMain.VUi.IDrawSliderScale(MetricToCurrUnits_Temp(uPalette.g_SliderScaleRangeMinC), MetricToCurrUnits_Temp(uPalette.g_SliderScaleRangeMaxC));
                uPalette.DrawCurrentSliderPositions();
                uPalette.UpdateDefaultMaxMinLabels();
                uMain.VUi.DisplayAllTestSettings();

                if (npStripChart.pStripChart.g_FLoaded) npStripChart.pStripChart.g_Form.PlotAfterUnitChange();

                if (!uImage.g_Capturing) uImage.ProcessImage(uImage.E_CaptureType.noCapture, false, false, false);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        //--------------------------------------------------------------------
        // INSTRUMENT USE
        //--------------------------------------------------------------------

        /// <summary>
        /// True when one of the checked activities that drive the instrument is running: an output
        /// test, a lock-in test, a model comparison test, sequence recording or an IV curve. A
        /// caller leaves out the activity it toggles itself. With dispMsg_ the refusal is shown as
        /// message_ + " while ..." under title_.
        /// </summary>
        public static bool IsInstrumentInUse(bool dispMsg_, string message_ = "", string title_ = "",
                                             bool checkOutputTest_ = true, bool checkLit_ = true, bool checkTmc_ = true,
                                             bool checkSeq_ = true, bool checkIv_ = true)
        {
            string reason = "";

            if (checkOutputTest_ && isOutputTestInProgress(true, true)) reason = "an instrument output test is in progress";
            else if (checkLit_ && npLitUi.pLitUi.g_TestInProgress) reason = "a Lock-in Thermography test is in progress";
            else if (checkTmc_ && npTmcUi.pTmcUi.g_TestInProgress) reason = "a Thermal Model Comparison test is in progress";
            else if (checkSeq_ && uSeq.g_IsRecording) reason = "an image sequence is being recorded";
            else if (checkIv_ && npInstIv.pInstIv.g_Plotting) reason = "an IV curve is being plotted";
            else return false;

            if (dispMsg_) ShowInfoMessage(message_ + " while " + reason + ".", title_);
            return true;
        }

        /// <summary>
        /// Called when an instrument window closes (IV curve, instrument, channels). If tests that
        /// use it are running, the user is asked to stop them; true means they are stopped (or none
        /// ran) and the window may close.
        /// </summary>
        public static bool StopTestsAndCloseWindow(bool ivWindow_, bool instUiWindow_, bool chanWindow_)
        {
            bool outputTest = isOutputTestInProgress(instUiWindow_, chanWindow_);
            bool iv = (ivWindow_ || instUiWindow_) && npInstIv.pInstIv.g_Plotting;
            bool lit = npLitUi.pLitUi.g_FLoaded && npLitUi.pLitUi.g_TestInProgress;
            bool tmc = npTmcUi.pTmcUi.g_FLoaded && npTmcUi.pTmcUi.g_TestInProgress;
            bool seq = uSeq.g_IsRecording;
            int i = 0;

            if (!(outputTest || iv || lit || tmc || seq)) return true;

            if (pMsgBox.ShowformInvoke("Tests that use the instrument are in progress.\r\n\nDo you want to stop the tests and close the window?",
                                       "Close Window", pMsgBox.E_Buttons.okCancel, pMsgBox.E_AlertType.question, pMsgBox.E_Default.button2) != pMsgBox.E_Return.ok)
            {
                return false;
            }

            if (lit) npLitUi.pLitUi.g_Form.ClickStartStopTestButton();
            if (tmc) npTmcUi.pTmcUi.g_Form.EndTest();
            if (seq) uSeq.Set_SeqButton(uSeq.E_SeqButton.record, false);
            if (iv) npInstIv.pInstIv.g_Plotting = false;
            if (instUiWindow_ && npInstUi.pInstUi.g_FLoaded && npInstUi.pInstUi.g_OutputTestInProgress)
            {
                npInstUi.pInstUi.g_Form.OutputTestClicked(false, npInstUi.pInstUi.g_OutputLevel);
            }
            if (chanWindow_ && npInstChannels.pInstChannels.g_FLoaded)
            {
                for (i = 0; i < 3; i++)
                {
                    if (npInstChannels.pInstChannels.g_OutputTestInProgress[i])
                    {
                        npInstChannels.pInstChannels.g_Form.OutputTestClicked(false, (npInstChannels.pInstChannels.E_Channels)i);
                    }
                }
            }
            return true;
        }

        private static bool isOutputTestInProgress(bool instUi_, bool channels_)
        {
            bool[] chan = npInstChannels.pInstChannels.g_OutputTestInProgress;

            return (instUi_ && npInstUi.pInstUi.g_OutputTestInProgress) || (channels_ && (chan[0] || chan[1] || chan[2]));
        }
    }
}
