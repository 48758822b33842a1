/*
 * Sets the visibility of the main window's menu entries, toolbar controls, floating panels and
 * labels from license flags on pLicense and the camera core chosen in uCal. It also sizes the
 * collapsible panels from the expanded flags kept in pUi. The flag g_Thermoscreen splits the
 * window into two modes: when it is set, the screening controls show and almost all image,
 * sequence, region, graph and test controls hide, and when it is clear the reverse holds. Optional
 * features appear only when their own license flag is also set, most of them only outside
 * screening mode. Each method reads the flags when it runs, so calling it again after a flag
 * changes reapplies the layout.
 */
using Matrox.MatroxImagingLibrary;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

using NationalInstruments;
using NationalInstruments.Analysis.Math;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;



using CustomMenuStrip;

using MccDaq;

using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO.Ports;
using System.Runtime.Remoting.Lifetime;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

using Ixromex;
using Ixromex.npException;
using Ixromex.npLicense;
using Ixromex.npUi;
using Ixromex.nuCal;
using Ixromex.nvUi;



namespace Ixromex.nvUi
{
    public partial class vUi : Form
    {
        #region Setup functions
        /// <summary>
        /// Shows or hides the top-menu entries. Every entry listed here is assigned on each call,
        /// so the result depends only on the current flags and not on earlier visibility. Entries
        /// fall into three groups: those shown only in screening mode, those shown only outside it,
        /// and those shown outside it only when an extra feature flag is also set. Entries not
        /// assigned here keep their designer visibility in both modes.
        /// </summary>
        public void SetupTopMenubarVisibility()
        {
            // If any assignment throws, control jumps straight to the handler, and every entry
            // below that point keeps whatever visibility it already had.
            try
            {
                // The export and print entries, and the separators around them, appear only in
                // screening mode.
                mnuExportThermal.Visible = pLicense.g_Thermoscreen;
                mnuExportVisual.Visible = pLicense.g_Thermoscreen;
                sepFilePrint.Visible = pLicense.g_Thermoscreen;
                mnuPrintThermal.Visible = pLicense.g_Thermoscreen;
                mnuPrintVisual.Visible = pLicense.g_Thermoscreen;
                sepFileExit.Visible = pLicense.g_Thermoscreen;

                // This is the opposite of the group above: the large-image-size entry exists only
                // in the normal analysis mode.
                mnuLargeImageSize.Visible = !pLicense.g_Thermoscreen;

                // This entry depends on the video license alone, so it can show in screening mode
                // too. The matching toolbar button in SetupButtonVisibility also requires
                // screening mode to be off.
                mnuShowMsgGeni.Visible = pLicense.g_Video;
                mnuFeverScreening.Visible = pLicense.g_Thermoscreen;

                // The Image menu header hides together with all of its entries in screening mode,
                // so no empty header is left behind.
                mnuImage.Visible = !pLicense.g_Thermoscreen;
                mnuOpenImage.Visible = !pLicense.g_Thermoscreen;
                mnuOpenImageAndPal.Visible = !pLicense.g_Thermoscreen;
                mnuOpenImageFolder.Visible = !pLicense.g_Thermoscreen;
                sepImageSave.Visible = !pLicense.g_Thermoscreen;
                mnuSaveImage.Visible = !pLicense.g_Thermoscreen;
                mnuSaveProcessedImage.Visible = !pLicense.g_Thermoscreen;
                mnuExportImageTemperature.Visible = !pLicense.g_Thermoscreen;
                mnuExportImageRadiance.Visible = !pLicense.g_Thermoscreen;
                mnuExportImageAndData.Visible = !pLicense.g_Thermoscreen;
                sepImageProcessing.Visible = !pLicense.g_Thermoscreen;
                mnuImageProcessing.Visible = !pLicense.g_Thermoscreen;

                // This entry is hidden unconditionally, whatever the license flags say.
                mnuViolations.Visible = false;

                mnuSequence.Visible = !pLicense.g_Thermoscreen;
                mnuOpenSequence.Visible = !pLicense.g_Thermoscreen;
                sepSeqSave.Visible = !pLicense.g_Thermoscreen;
                mnuSaveSequence.Visible = !pLicense.g_Thermoscreen;
                sepSeqExport.Visible = !pLicense.g_Thermoscreen;
                mnuExportSeqMovie.Visible = !pLicense.g_Thermoscreen;
                // The separator shows when at least one of the two entries after it shows. For
                // example, with screening off, instruments licensed and relays not licensed, the
                // separator and the instrument entry are visible and the relays entry is hidden.
                sepInst.Visible = !pLicense.g_Thermoscreen && (pLicense.g_Instrument || pLicense.g_Relays);
                mnuInst.Visible = !pLicense.g_Thermoscreen && pLicense.g_Instrument;
                mnuSeqRelays.Visible = !pLicense.g_Thermoscreen && pLicense.g_Relays;

                mnuRegions.Visible = !pLicense.g_Thermoscreen;
                sepRegSettings.Visible = !pLicense.g_Thermoscreen;
                mnuRegSettings.Visible = !pLicense.g_Thermoscreen;
                mnuRegInfo.Visible = !pLicense.g_Thermoscreen;
                sepMeasure.Visible = !pLicense.g_Thermoscreen;
                mnuMeasure.Visible = !pLicense.g_Thermoscreen;

                mnuGraphs.Visible = !pLicense.g_Thermoscreen;
                mnuLineProfile.Visible = !pLicense.g_Thermoscreen;
                mnuHistogram.Visible = !pLicense.g_Thermoscreen;
                mnuStripChart.Visible = !pLicense.g_Thermoscreen;

                mnuEmiss.Visible = !pLicense.g_Thermoscreen;
                mnuEmissTables.Visible = !pLicense.g_Thermoscreen;
                mnuEmissSettings.Visible = !pLicense.g_Thermoscreen;

                mnuTestSetup.Visible = !pLicense.g_Thermoscreen;
                // Each test-setup hardware entry needs both analysis mode and its own license
                // flag. The menu header, the notes entry and their separator need only analysis
                // mode, so the header can appear with no hardware entries under it.
                mnuStage.Visible = !pLicense.g_Thermoscreen && pLicense.g_LinearStages;
                mnuThermalStage.Visible = !pLicense.g_Thermoscreen && pLicense.g_ThermalStage;
                mnuVideoCamera.Visible = !pLicense.g_Thermoscreen && pLicense.g_Video;
                mnuPosBlocks.Visible = !pLicense.g_Thermoscreen && pLicense.g_PositioningBlocks;
                sepNotes.Visible = !pLicense.g_Thermoscreen;
                mnuNotes.Visible = !pLicense.g_Thermoscreen;

                mnuTesting.Visible = !pLicense.g_Thermoscreen;
                // The testing header follows the mode alone, while each tester entry, like the PEM
                // entry below, also needs its own license.
                mnuLit.Visible = !pLicense.g_Thermoscreen && pLicense.g_Lit;
                mnuMc.Visible = !pLicense.g_Thermoscreen && pLicense.g_Tmc;
                mnuTestTools.Visible = !pLicense.g_Thermoscreen;
                mnuOverlay.Visible = !pLicense.g_Thermoscreen;
                mnuImageMean.Visible = !pLicense.g_Thermoscreen;
                mnuPemUi.Visible = !pLicense.g_Thermoscreen && pLicense.g_Pem;

                // Help contents, search, the API entry and their separators are hidden in
                // screening mode.
                mnuHelpContents.Visible = !pLicense.g_Thermoscreen;
                mnuHelpSearch.Visible = !pLicense.g_Thermoscreen;
                sepHelpSDK.Visible = !pLicense.g_Thermoscreen;
                mnuHelpApi.Visible = !pLicense.g_Thermoscreen;
                sepHelpAbout.Visible = !pLicense.g_Thermoscreen;
            }
            catch (Exception ex)
            {
                // The exception is handed to the shared handler with true as its second argument
                // and is not rethrown here.
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Applies the same mode rules to the toolbar buttons, combo boxes, labels and separators.
        /// The camera-link group is the exception: it depends on the camera core selected in uCal
        /// rather than on the license. Each group's label and separator follow the same condition
        /// as its buttons, so a group appears or disappears as a whole.
        /// </summary>
        public void SetupButtonVisibility()
        {
            try
            {
                // main button bar
                btnCameraHelp.Visible = !pLicense.g_Thermoscreen;
                // CamLink Cameras
                btnCamLinkInit.Visible = (uCal.g_Core == uCal.E_Core.none_) ||
                                         (uCal.g_Core == uCal.E_Core.Atom640) ||
                                         (uCal.g_Core == uCal.E_Core.Atom640_75) ||
                                         (uCal.g_Core == uCal.E_Core.Atom640_75_Sim);
                // The init, power and separator conditions are identical. They are visible when no
                // core is chosen (none_) or when the core is any of the three Atom640 variants,
                // including the simulated one; with any other core all three hide.
                btnCamLinkPower.Visible = (uCal.g_Core == uCal.E_Core.none_) ||
                                          (uCal.g_Core == uCal.E_Core.Atom640) ||
                                          (uCal.g_Core == uCal.E_Core.Atom640_75) ||
                                          (uCal.g_Core == uCal.E_Core.Atom640_75_Sim);
                sepCamCom.Visible = (uCal.g_Core == uCal.E_Core.none_) ||
                                    (uCal.g_Core == uCal.E_Core.Atom640) ||
                                    (uCal.g_Core == uCal.E_Core.Atom640_75) ||
                                    (uCal.g_Core == uCal.E_Core.Atom640_75_Sim);
                // The settings button drops the none_ case. With no core selected, the init and
                // power buttons show but this one does not.
                btnAtomSettings.Visible = (uCal.g_Core == uCal.E_Core.Atom640) ||
                                          (uCal.g_Core == uCal.E_Core.Atom640_75) ||
                                          (uCal.g_Core == uCal.E_Core.Atom640_75_Sim);

                // Pem buttons
                sepPemButtons.Visible = pLicense.g_Pem;
                // The PEM controls follow only the PEM license, independent of screening mode. The
                // PEM menu entry, by contrast, also requires screening mode to be off.
                lblPemButtons.Visible = pLicense.g_Pem;
                cboPemType.Visible = pLicense.g_Pem;
                btnPemList.Visible = pLicense.g_Pem;
                cboPemIndex.Visible = pLicense.g_Pem;
                btnPemCapture.Visible = pLicense.g_Pem;
                btnPemSettings.Visible = pLicense.g_Pem;

                // Touchup buttons
                sepTouchupButtons.Visible = !pLicense.g_Thermoscreen;
                lblTouchupButtons.Visible = !pLicense.g_Thermoscreen;
                btnTouchupEnable.Visible = !pLicense.g_Thermoscreen;
                btnPerformTouchup.Visible = !pLicense.g_Thermoscreen;

                // Uniformity Correction buttons
                sepUniformityButtons.Visible = !pLicense.g_Thermoscreen;
                btnUnifCorrectSetup.Visible = !pLicense.g_Thermoscreen;
                btnUnifCorrectEnable.Visible = !pLicense.g_Thermoscreen;

                // Averaging buttons
                sepAveragingButtons.Visible = !pLicense.g_Thermoscreen;
                lblAveragingButtons.Visible = !pLicense.g_Thermoscreen;
                cboImageAvgLevel.Visible = !pLicense.g_Thermoscreen;
                btnImageAvgEnable.Visible = !pLicense.g_Thermoscreen;

                // Lens buttons
                lblLensButtons.Visible = !pLicense.g_Thermoscreen;
                sepLensButtons.Visible = !pLicense.g_Thermoscreen;
                cboLens.Visible = !pLicense.g_Thermoscreen;

                // Range buttons
                sepRangeButtons.Visible = !pLicense.g_Thermoscreen;
                lblRangeButtons.Visible = !pLicense.g_Thermoscreen;
                cboRange.Visible = !pLicense.g_Thermoscreen;

                // Setup buttons
                btnProgramSetupHelp.Visible = !pLicense.g_Thermoscreen;
                btnOpenSettings.Visible = !pLicense.g_Thermoscreen;
                btnSaveSettings.Visible = !pLicense.g_Thermoscreen;
                btnUserPreferences.Visible = !pLicense.g_Thermoscreen;
                btnShortcuts.Visible = !pLicense.g_Thermoscreen;
                btnShowMessages.Visible = !pLicense.g_Thermoscreen;
                btnShowMsgGeni.Visible = pLicense.g_Video && !pLicense.g_Thermoscreen;
                btnProgramSetupHelp.Visible = !pLicense.g_Thermoscreen;

                // Image buttons
                lblImageButtons.Visible = !pLicense.g_Thermoscreen;
                sepImageButtons.Visible = !pLicense.g_Thermoscreen;
                btnImageHelp.Visible = !pLicense.g_Thermoscreen;

                btnOpenImage.Visible = !pLicense.g_Thermoscreen;
                btnOpenImageFolder.Visible = !pLicense.g_Thermoscreen;
                btnSaveImage.Visible = !pLicense.g_Thermoscreen;
                btnImageProcessing.Visible = !pLicense.g_Thermoscreen;
                btnImageHelp.Visible = !pLicense.g_Thermoscreen;

                // Graph buttons
                sepGraphButtons.Visible = !pLicense.g_Thermoscreen;
                lblGraphButtons.Visible = !pLicense.g_Thermoscreen;
                btnGraphsHelp.Visible = !pLicense.g_Thermoscreen;

                btnLineProfile.Visible = !pLicense.g_Thermoscreen;
                btnHistogram.Visible = !pLicense.g_Thermoscreen;
                btnStripChart.Visible = !pLicense.g_Thermoscreen;

                // Emissivity buttons
                sepEmissButtons.Visible = !pLicense.g_Thermoscreen;
                lblEmissButtons.Visible = !pLicense.g_Thermoscreen;
                btnEmissSettings.Visible = !pLicense.g_Thermoscreen;
                btnEmissTables.Visible = !pLicense.g_Thermoscreen;
                btnEmissHelp.Visible = !pLicense.g_Thermoscreen;

                // TestSetup buttons
                sepTestSetupButtons.Visible = !pLicense.g_Thermoscreen;
                lblTestSetupButtons.Visible = !pLicense.g_Thermoscreen;

                // Each hardware button uses the same condition as its menu entry, so the menu and
                // the toolbar stay in step for these features.
                btnStage.Visible = !pLicense.g_Thermoscreen && pLicense.g_LinearStages;
                btnPosBlocks.Visible = !pLicense.g_Thermoscreen && pLicense.g_PositioningBlocks;
                btnThermalStage.Visible = !pLicense.g_Thermoscreen && pLicense.g_ThermalStage;
                btnVideoCamera.Visible = !pLicense.g_Thermoscreen && pLicense.g_Video;
                btnNotes.Visible = !pLicense.g_Thermoscreen;

                // Test buttons
                sepTestingButtons.Visible = !pLicense.g_Thermoscreen;
                lblTestingButtons.Visible = !pLicense.g_Thermoscreen;
                btnLit.Visible = !pLicense.g_Thermoscreen && pLicense.g_Lit;
                btnTmc.Visible = !pLicense.g_Thermoscreen && pLicense.g_Tmc;

                sepTestToolsButton.Visible = !pLicense.g_Thermoscreen;
                lblTestToolsButtons.Visible = !pLicense.g_Thermoscreen;
                btnOverlay.Visible = !pLicense.g_Thermoscreen;
                btnImageMean.Visible = !pLicense.g_Thermoscreen;

                // Help buttons
                sepHelpButtons.Visible = !pLicense.g_Thermoscreen;
                btnHelp.Visible = !pLicense.g_Thermoscreen;

                // Fever Screening
                lblFeverScreeningButtons.Visible = pLicense.g_Thermoscreen;
                sepScreeningButtons.Visible = pLicense.g_Thermoscreen;
                // These fever-screening controls are the only ones in this method that require
                // screening mode to be on.
                btnDisplayVisualVideo.Visible = pLicense.g_Thermoscreen;
                btnShowViolationReview.Visible = pLicense.g_Thermoscreen;
                btnScreeningHistory.Visible = pLicense.g_Thermoscreen;
                btnShowHeightScale.Visible = pLicense.g_Thermoscreen;
                btnScreeningSetup.Visible = pLicense.g_Thermoscreen;

                // Sequence buttons
                btnOpenSequence.Visible = !pLicense.g_Thermoscreen;
                btnSaveSequence.Visible = !pLicense.g_Thermoscreen;
                btnCreateSeqMovie.Visible = !pLicense.g_Thermoscreen;

                // instruments
                sepInstButton.Visible = !pLicense.g_Thermoscreen && (pLicense.g_Instrument || pLicense.g_Relays);
                btnInst.Visible = !pLicense.g_Thermoscreen && pLicense.g_Instrument;
                btnSeqRelays.Visible = !pLicense.g_Thermoscreen && pLicense.g_Relays;

                // Sequence recording parameters
                sepSeqRemoveButtons.Visible = !pLicense.g_Thermoscreen;
                sepSeqRecButtons.Visible = !pLicense.g_Thermoscreen;
                lblSeqRecButtons.Visible = !pLicense.g_Thermoscreen;
                btnSeqRecord.Visible = !pLicense.g_Thermoscreen;
                cboSeqRecordRate.Visible = !pLicense.g_Thermoscreen;
                btnSeqAppend.Visible = !pLicense.g_Thermoscreen;

                // Sequence Removing Tool
                sepSeqRemoveButtons.Visible = !pLicense.g_Thermoscreen;
                btnSeqRemoveImage.Visible = !pLicense.g_Thermoscreen;
                btnSeqRemoveAll.Visible = !pLicense.g_Thermoscreen;

                // Sequence Playing speed
                sepSeqPlayButtons.Visible = !pLicense.g_Thermoscreen;
                cboSeqPlaySpeed.Visible = !pLicense.g_Thermoscreen;

                // Sequence playing commands
                btnSeqStart.Visible = !pLicense.g_Thermoscreen;
                btnSeqReverseOne.Visible = !pLicense.g_Thermoscreen;
                btnSeqReverse.Visible = !pLicense.g_Thermoscreen;
                btnSeqStop.Visible = !pLicense.g_Thermoscreen;
                btnSeqForward.Visible = !pLicense.g_Thermoscreen;
                btnSeqForwardOne.Visible = !pLicense.g_Thermoscreen;
                btnSeqEnd.Visible = !pLicense.g_Thermoscreen;
                btnSeqContinuousPlay.Visible = !pLicense.g_Thermoscreen;

                // Sequence Cropping Tool
                sepSeqCropButtons.Visible = !pLicense.g_Thermoscreen;
                btnSeqCropLeft.Visible = !pLicense.g_Thermoscreen;
                btnSeqCropRight.Visible = !pLicense.g_Thermoscreen;
                btnSeqReduce.Visible = !pLicense.g_Thermoscreen;

                // Region buttons
                tstRegAdvTools.Visible = !pLicense.g_Thermoscreen;
                btnRegionHelp.Visible = !pLicense.g_Thermoscreen;
                sepShowScaleLegendButton.Visible = !pLicense.g_Thermoscreen;
                sepShowScaleLegendButton.Visible = !pLicense.g_Thermoscreen;

                btnRegSettings.Visible = !pLicense.g_Thermoscreen;
                btnRegInfo.Visible = !pLicense.g_Thermoscreen;
                btnMeasure.Visible = !pLicense.g_Thermoscreen;

                // Creation
                sepRegPointButton.Visible = !pLicense.g_Thermoscreen;
                // The region drawing, move, cut/copy/paste, shift and statistics buttons all
                // follow the single screening rule, with no extra license flag.
                btnPoint.Visible = !pLicense.g_Thermoscreen;
                btnLine.Visible = !pLicense.g_Thermoscreen;
                btnPolyline.Visible = !pLicense.g_Thermoscreen;
                btnRectFullScreen.Visible = !pLicense.g_Thermoscreen;
                btnEllipse.Visible = !pLicense.g_Thermoscreen;
                btnPolyline.Visible = !pLicense.g_Thermoscreen;
                btnRegColorBlack.Visible = !pLicense.g_Thermoscreen;

                // Move
                sepRegMoveButtons.Visible = !pLicense.g_Thermoscreen;
                btnMoveRegLeft.Visible = !pLicense.g_Thermoscreen;
                btnMoveRegRight.Visible = !pLicense.g_Thermoscreen;
                btnMoveRegUp.Visible = !pLicense.g_Thermoscreen;
                btnMoveRegDown.Visible = !pLicense.g_Thermoscreen;

                // Cut
                sepRegCutButton.Visible = !pLicense.g_Thermoscreen;
                btnCutRegion.Visible = !pLicense.g_Thermoscreen;
                btnCopyRegion.Visible = !pLicense.g_Thermoscreen;
                btnPasteRegion.Visible = !pLicense.g_Thermoscreen;

                // Shift
                sepRegShiftButtons.Visible = !pLicense.g_Thermoscreen;
                btnShiftRegionUp.Visible = !pLicense.g_Thermoscreen;
                btnShiftRegionDown.Visible = !pLicense.g_Thermoscreen;

                // Option
                sepRegMaxButton.Visible = !pLicense.g_Thermoscreen;
                btnShowRegStats.Visible = !pLicense.g_Thermoscreen;
                btnLocateRegMax.Visible = !pLicense.g_Thermoscreen;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Hides the five floating tool panels in screening mode. panRegion is not in this list, so
        /// it stays visible in both modes and is sized separately by SetupMainPanels.
        /// </summary>
        public void SetupPanelVisibility()
        {
            try
            {
                panSlider.Visible = !pLicense.g_Thermoscreen;
                panZoom.Visible = !pLicense.g_Thermoscreen;
                panOverlay.Visible = !pLicense.g_Thermoscreen;
                panSubtract.Visible = !pLicense.g_Thermoscreen;
                panSequence.Visible = !pLicense.g_Thermoscreen;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }

        }

        /// <summary>
        /// Hides the background-temperature caption and its value together in screening mode, so
        /// neither shows without the other.
        /// </summary>
        public void SetupLabelVisibility()
        {
            try
            {
                lblImageBackgroundTempLabel.Visible = !pLicense.g_Thermoscreen;
                lblImageBackgroundTemp.Visible = !pLicense.g_Thermoscreen;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Lays out each collapsible panel in turn: it positions the child controls, sets the
        /// width, then sets the height and the expand/collapse button icon from the panel's
        /// expanded flag in pUi. Image index 0 marks an expanded panel and 1 a collapsed one, so
        /// the icon matches the height just applied. The expanded flags are only read here, never
        /// changed.
        /// </summary>
        public void SetupMainPanels()
        {
            try
            {
                // panSlider
                positionControlsInPalettePanel();

                // The slider, zoom, overlay and subtract panels use the small width. The sequence
                // and region panels use the large width, except that the region panel gets its own
                // width in screening mode.
                panSlider.Width = PANEL_SMALL_WIDTH;
                // Expanded gives the panel its own content-height constant; collapsed shrinks it
                // to the shared minimum height used by every panel.
                if (pUi.g_PalettePanelExpanded == true)
                {
                    panSlider.Height = PANEL_SLIDER_HEIGHT;
                    btnSliderExpandCollapse.ImageIndex = 0;
                }
                else
                {
                    panSlider.Height = PANEL_MIN_HEIGHT;
                    btnSliderExpandCollapse.ImageIndex = 1;
                }

                // panZoom
                positionControlsInZoomPanel();

                panZoom.Width = PANEL_SMALL_WIDTH;
                if (pUi.g_ZoomPanelExpanded == true)
                {
                    panZoom.Height = PANEL_ZOOM_HEIGHT;
                    btnZoomExpandCollapse.ImageIndex = 0;
                }
                else
                {
                    panZoom.Height = PANEL_MIN_HEIGHT;
                    btnZoomExpandCollapse.ImageIndex = 1;
                }

                // panOverlay
                positionControlsInPicturePanel();

                panOverlay.Width = PANEL_SMALL_WIDTH;
                if (pUi.g_OverlayPanelExpanded == true)
                {
                    panOverlay.Height = PANEL_OVERLAY_HEIGHT;
                    btnPicExpandCollapse.ImageIndex = 0;
                }
                else
                {
                    panOverlay.Height = PANEL_MIN_HEIGHT;
                    btnPicExpandCollapse.ImageIndex = 1;
                }

                // panSubtract
                positionControlsInSubtractPanel();

                panSubtract.Width = PANEL_SMALL_WIDTH;
                if (pUi.g_SubtractPanelExpanded == true)
                {
                    panSubtract.Height = PANEL_SUBTRACT_HEIGHT;
                    btnSubExpandCollapse.ImageIndex = 0;
                }
                else
                {
                    panSubtract.Height = PANEL_MIN_HEIGHT;
                    btnSubExpandCollapse.ImageIndex = 1;
                }

                // panSequence
                positionControlsInSequencePanel();

                panSequence.Width = PANEL_LARGE_WIDTH;
                if (pUi.g_SequencePanelExpanded == true)
                {
                    panSequence.Height = PANEL_SEQUENCE_HEIGHT;
                    btnSeqExpandCollapse.ImageIndex = 0;
                }
                else
                {
                    panSequence.Height = PANEL_MIN_HEIGHT;
                    btnSeqExpandCollapse.ImageIndex = 1;
                }

                // panRegion
                positionControlsInRegionPanel();

                // The region panel is the only one with mode-dependent dimensions. Screening on
                // and expanded gives PANEL_TS_REGION_WIDTH by PANEL_TS_REGION_HEIGHT; screening
                // off and expanded gives PANEL_LARGE_WIDTH by PANEL_REGION_HEIGHT.
                if (pLicense.g_Thermoscreen == true)
                {
                    panRegion.Width = PANEL_TS_REGION_WIDTH;
                }
                else
                {
                    panRegion.Width = PANEL_LARGE_WIDTH;
                }
                if (pUi.g_RegionPanelExpanded == true)
                {
                    if (pLicense.g_Thermoscreen == true)
                    {
                        panRegion.Height = PANEL_TS_REGION_HEIGHT;
                    }
                    else
                    {
                        panRegion.Height = PANEL_REGION_HEIGHT;
                    }

                    btnRegExpandCollapse.ImageIndex = 0;
                }
                else
                {
                    // A collapsed region panel uses the common minimum height in both modes; only
                    // its width still differs.
                    panRegion.Height = PANEL_MIN_HEIGHT;
                    btnRegExpandCollapse.ImageIndex = 1;
                }
            }
            catch (Exception ex)
            {
                // An exception part-way through leaves every later panel at its previous size and
                // icon.
                pException.ProcessException(ex, true);
            }
        }
        #endregion
    }
}
