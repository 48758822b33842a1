/*
 * Lays out the main form's collapsible side panels, opens and closes them, and handles the menu
 * commands that open and save program settings files. The palette slider panel sits at the top of
 * panDisplay, and the zoom, overlay and subtract panels are chained below it, each placed from the
 * Top and Height of the panel above. So whenever a panel's height changes, the panels beneath it
 * are repositioned in that order. The sequence and region panels sit below staImage, and the
 * region panel's place depends on the license and image size. Each panel's expand button
 * ImageIndex is 1 in the collapsed state, and in that state hovering opens the panel only until
 * the mouse leaves.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Matrox.MatroxImagingLibrary;
using Ixromex.npException;
using Ixromex.npLicense;
using Ixromex.npShortcuts;
using Ixromex.npTmcUi;
using Ixromex.npUi;
using Ixromex.npUserPref;
using Ixromex.nuDisplay;
using Ixromex.nuImage;
using Ixromex.nuPalette;
using Ixromex.nuSeq;
using Ixromex.nuTs;
using Ixromex.nuUtility;
using Ixromex.nuINI;

namespace Ixromex.nvUi
{
    public partial class vUi : Form
    {
        #region "Palette panel methods"

        #region "Position controls"

        /// <summary>
        /// Places the palette panel's controls top to bottom, starting at PANEL_MIN_HEIGHT so that
        /// a panel collapsed to that height clips all of them. Rows of buttons run left to right
        /// with 5 px gaps.
        /// </summary>
        private void positionControlsInPalettePanel()
        {
            try
            {
                tstPalette.Top = PANEL_MIN_HEIGHT;
                tstPalette.Left = 20;
                // The three slider buttons share one row under the toolbar, each placed from the
                // right edge of the button before it.
                btnSliderAuto.Top = tstPalette.Top + tstPalette.Height + 5;
                btnSliderAuto.Left = tstPalette.Left;
                btnSliderFineAdjust.Top = btnSliderAuto.Top;
                btnSliderFineAdjust.Left = btnSliderAuto.Left + btnSliderAuto.Width + 5;
                btnSliderCourseAdjust.Top = btnSliderAuto.Top;
                btnSliderCourseAdjust.Left = btnSliderFineAdjust.Left + btnSliderFineAdjust.Width + 5;
                chkAutoScaleEach.Left = btnSliderAuto.Left;
                chkAutoScaleEach.Top = btnSliderAuto.Top + btnSliderAuto.Height + 5;
                chkScaleToRegion.Left = chkAutoScaleEach.Left;
                chkScaleToRegion.Top = chkAutoScaleEach.Top + chkAutoScaleEach.Height + 5;

                // Only the Left of the high and low slider pictures is set here, and
                // picSliderScale is then placed just to the right of picSliderHi.
                picSliderHi.Left = tstPalette.Left;
                picSliderLow.Left = tstPalette.Left;

                // The scale picture gets whatever height PANEL_SLIDER_HEIGHT leaves after the
                // other stacked controls plus a fixed 30 + 70 px of gaps and margins. For example,
                // a 600 px panel whose eight controls total 200 px gives a 300 px scale. Only
                // heights are read here, so the controls positioned further down can be used
                // before they are placed.
                picSliderScale.Height = PANEL_SLIDER_HEIGHT - (tstPalette.Height + btnSliderAuto.Height +
                                                               chkAutoScaleEach.Height + chkScaleToRegion.Height + chkMoveTogether.Height +
                                                               nudSliderMax.Height + nudSliderMin.Height +
                                                               btnRestoreSliderDefaults.Height + 30 + 70);
                picSliderScale.Width = 60;

                picSliderScale.Top = chkScaleToRegion.Top + chkScaleToRegion.Height + 15;
                picSliderScale.Left = picSliderHi.Left + picSliderHi.Width;

                // Everything below the scale is placed from the scale's computed Top and Height,
                // so these steps must follow the scale's sizing above.
                chkMoveTogether.Top = picSliderScale.Top + picSliderScale.Height + 15;
                chkMoveTogether.Left = tstPalette.Left;

                nudSliderMax.Top = chkMoveTogether.Top + chkMoveTogether.Height + 5;
                nudSliderMax.Left = chkMoveTogether.Left;

                nudSliderMin.Top = nudSliderMax.Top + nudSliderMax.Height + 5;
                nudSliderMin.Left = chkMoveTogether.Left;

                // The default-value labels sit to the right of their numeric boxes, offset 2 px
                // down to line up with the box text.
                lblSliderMaxDefault.Top = nudSliderMax.Top + 2;
                lblSliderMaxDefault.Left = nudSliderMax.Left + nudSliderMax.Width;

                lblSliderMinDefault.Top = nudSliderMin.Top + 2;
                lblSliderMinDefault.Left = lblSliderMaxDefault.Left;

                btnRestoreSliderDefaults.Top = nudSliderMin.Top + nudSliderMin.Height + 5;
                btnRestoreSliderDefaults.Left = chkMoveTogether.Left;

                btnSetSliderDefaults.Top = btnRestoreSliderDefaults.Top;
                btnSetSliderDefaults.Left = btnRestoreSliderDefaults.Left + btnRestoreSliderDefaults.Width + 5;
            }
            catch (Exception ex)
            {
                // Any layout exception is passed to pException.ProcessException instead of
                // propagating to the caller.
                pException.ProcessException(ex, true);
            }
        }

        #endregion

        #endregion

        #region "Zoom panel methods"

        /// <summary>
        /// Only the zoom toolbar needs placing, just below the collapsed strip and inset by
        /// SHORTCUT_BAR_SPACE.
        /// </summary>
        private void positionControlsInZoomPanel()
        {
            try
            {
                tstZoom.Top = PANEL_MIN_HEIGHT;
                tstZoom.Left = SHORTCUT_BAR_SPACE;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        #endregion

        #region "Overlay methods"

        private void positionControlsInPicturePanel()
        {
        }

        #endregion

        #region "Subtract methods"

        private void positionControlsInSubtractPanel()
        {
        }

        #endregion

        #region "Sequence methods"

        /// <summary>
        /// Stacks the sequence toolbar, the trackbar and a status strip, and sizes the trackbar to
        /// the panel width minus SHORTCUT_BAR_SPACE.
        /// </summary>
        private void positionControlsInSequencePanel()
        {
            try
            {
                tstSequenceTools.Top = PANEL_MIN_HEIGHT;
                tstSequenceTools.Left = SHORTCUT_BAR_SPACE;
                // The 20 px gap under the toolbar leaves room for the row of record labels placed
                // 15 px above the trackbar.
                trbSeq.Top = tstSequenceTools.Top + tstSequenceTools.Height + 20;
                trbSeq.Left = 5;
                trbSeq.Width = panSequence.Width - SHORTCUT_BAR_SPACE;
                trbSeq.Height = 44;
                lblSeqRecordCount.Top = trbSeq.Top - 15;
                lblSeqRecordCount.Left = trbSeq.Left;
                lblSeqRecordRate.Top = lblSeqRecordCount.Top;
                // The count, rate and index labels form one row, each placed from the right edge
                // of the label before it with 5 px gaps.
                lblSeqRecordRate.Left = lblSeqRecordCount.Left + lblSeqRecordCount.Width + 5;
                lblSeqIndex.Top = lblSeqRecordCount.Top;
                lblSeqIndex.Left = lblSeqRecordRate.Left + lblSeqRecordRate.Width + 5;
                // The status strip starts 5 px above the trackbar's bottom edge, so the two
                // overlap slightly.
                staSeq.Top = trbSeq.Top + trbSeq.Height - 5;
                staSeq.Left = tstSequenceTools.Left;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        #endregion

        #region "Region methods"

        private void positionControlsInRegionPanel()
        {
            try
            {
                // With the Thermoscreen license, both region toolbars share the top row. Otherwise
                // the region toolbar drops one toolbar height, below the advanced tools row. The
                // grid always follows whichever row the region toolbar ends up on.
                tstRegAdvTools.Top = PANEL_MIN_HEIGHT;
                if (pLicense.g_Thermoscreen)
                    tstRegionTools.Top = PANEL_MIN_HEIGHT;
                else
                    tstRegionTools.Top = PANEL_MIN_HEIGHT + tstRegionTools.Height;
                tstRegionTools.Left = SHORTCUT_BAR_SPACE;
                dgvDataGrid.Top = tstRegionTools.Top + tstRegionTools.Height + 5;
                dgvDataGrid.Left = tstRegionTools.Left;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        #endregion

        #region "Position panels"

        /// <summary>
        /// Anchors the palette panel at the top of panDisplay, just right of picPaletteScale. Its
        /// Left is also the Left of the zoom, overlay and subtract panels.
        /// </summary>
        private void positionPalettePanel()
        {
            try
            {
                panSlider.Top = panDisplay.Top;
                panSlider.Left = picPaletteScale.Left + picPaletteScale.Width + 5;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        private void positionZoomPanel()
        {
            try
            {
                // Depends on the palette panel's current height, so it must run after any change
                // to panSlider.Height.
                panZoom.Top = panSlider.Top + panSlider.Height + 5;
                panZoom.Left = panSlider.Left;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        private void positionPicturePanel()
        {
            try
            {
                // Depends on the zoom panel's Top and Height, so positionZoomPanel must run first
                // whenever the palette panel changes.
                panOverlay.Top = panZoom.Top + panZoom.Height + 5;
                panOverlay.Left = panSlider.Left;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        private void positionSubtractPanel()
        {
            try
            {
                // The subtract panel is last in the chain and is placed from the overlay panel's
                // bottom edge.
                panSubtract.Top = panOverlay.Top + panOverlay.Height + 5;
                panSubtract.Left = panSlider.Left;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        private void positionSequencePanel()
        {
            try
            {
                // The sequence panel sits below the image status strip, aligned with the display's
                // left edge.
                panSequence.Top = staImage.Top + staImage.Height + SHORTCUT_BAR_SPACE;
                panSequence.Left = panDisplay.Left;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Chooses among three layouts for the region panel. With the Thermoscreen license, it
        /// takes the slot under staImage at the display's left. With a large image, it sits in that
        /// row to the right of the sequence panel. Otherwise it sits under the sequence panel, so
        /// it moves whenever that panel's height changes.
        /// </summary>
        public void PositionRegionPanel()
        {
            try
            {
                if (pLicense.g_Thermoscreen)
                {
                    panRegion.Top = staImage.Top + staImage.Height + SHORTCUT_BAR_SPACE;
                    panRegion.Left = panDisplay.Left;
                }
                else
                    if (pUi.g_LargeImageSize)
                {
                    panRegion.Top = staImage.Top + staImage.Height + SHORTCUT_BAR_SPACE;
                    panRegion.Left = panSequence.Left + panSequence.Width + SHORTCUT_BAR_SPACE;
                }
                else
                {
					panRegion.Top = panSequence.Top + panSequence.Height + 5;
                    panRegion.Left = panSequence.Left;
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        // The following are needed since dgv_MouseEnter is not fired when a child control
        // is moused over.
        #region "Open/Close Panel Events"

        #region "Palette Panel"
        private void tstSliderPanel_MouseHover(object sender, EventArgs e)
        {
            // Forwards the toolbar hover to the panel handler, which reads neither sender nor e,
            // so passing nulls is harmless.
            panSlider_MouseHover(null, null);
        }

        private void panSlider_MouseHover(object sender, EventArgs e)
        {
            // Acts only on a panel that is both collapsed to PANEL_MIN_HEIGHT and whose button is
            // in the collapsed state. A panel expanded by its button is never touched by hover.
            if (panSlider.Height == PANEL_MIN_HEIGHT)
            {
                if (btnSliderExpandCollapse.ImageIndex == 1) // auto fly open if pinned
                {
                    panSlider.Height = PANEL_SLIDER_HEIGHT;
                    // The panels below move in chain order, since each reads the Top and Height of
                    // the one above it.
                    positionZoomPanel();
                    positionPicturePanel();
                    positionSubtractPanel();
                }
            }
        }

        private void panSlider_MouseLeave(object sender, EventArgs e)
        {
            // Full height combined with the collapsed button state means the panel was opened by
            // hover, so leaving closes it again. A panel pinned open by the button is left alone.
            if (panSlider.Height == PANEL_SLIDER_HEIGHT)
            {
                if (btnSliderExpandCollapse.ImageIndex == 1)
                {
                    panSlider.Height = PANEL_MIN_HEIGHT;
                    positionZoomPanel();
                    positionPicturePanel();
                    positionSubtractPanel();
                }
            }
        }

        /// <summary>
        /// Toggles between the two states, flips the button image, and records the state in
        /// pUi.g_PalettePanelExpanded. The panels below are repositioned in either case.
        /// </summary>
        private void btnSliderExpandCollapse_Click(object sender, EventArgs e)
        {
            if (btnSliderExpandCollapse.ImageIndex == 1) // if closed, open it
            {
                panSlider.Height = PANEL_SLIDER_HEIGHT;
                btnSliderExpandCollapse.ImageIndex = 0;
                pUi.g_PalettePanelExpanded = true;
            }
            else // if open, close it
            {
                panSlider.Height = PANEL_MIN_HEIGHT;
                btnSliderExpandCollapse.ImageIndex = 1;
                pUi.g_PalettePanelExpanded = false;
            }
            positionZoomPanel();
            positionPicturePanel();
            positionSubtractPanel();
        }

        private void btnPaletteHelp_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, uUtility.g_HelpFile, HelpNavigator.Topic, @"capture_palettes.html");
        }
        #endregion

        #region "Zoom/Pan Panel"
        /// <summary>
        /// Forwards the hover over the zoom toolbar to the panel's own hover handler.
        /// </summary>
        private void tstZoomPanel_MouseHover(object sender, EventArgs e)
        {
            panZoom_MouseHover(null, null);
        }

        private void panZoom_MouseHover(object sender, EventArgs e)
        {
            // Same hover rule as the palette panel, and only the overlay and subtract panels sit
            // below this one to be moved.
            if (panZoom.Height == PANEL_MIN_HEIGHT)
            {
                if (btnZoomExpandCollapse.ImageIndex == 1) // auto fly open if pinned
                {
                    panZoom.Height = PANEL_ZOOM_HEIGHT;
                    positionPicturePanel();
                    positionSubtractPanel();
                }
            }
        }

        private void panZoom_MouseLeave(object sender, EventArgs e)
        {
            if (panZoom.Height == PANEL_ZOOM_HEIGHT)
            {
                if (btnZoomExpandCollapse.ImageIndex == 1)
                {
                    panZoom.Height = PANEL_MIN_HEIGHT;
                    positionPicturePanel();
                    positionSubtractPanel();
                }
            }
        }

        /// <summary>
        /// Toggles the zoom panel, records the state in pUi.g_ZoomPanelExpanded, and restacks the
        /// two panels below it.
        /// </summary>
        private void btnZoomExpandCollapse_Click(object sender, EventArgs e)
        {
            if (btnZoomExpandCollapse.ImageIndex == 1) // if closed, open it
            {
                panZoom.Height = PANEL_ZOOM_HEIGHT;
                btnZoomExpandCollapse.ImageIndex = 0;
                pUi.g_ZoomPanelExpanded = true;
            }
            else // if open, close it
            {
                panZoom.Height = PANEL_MIN_HEIGHT;
                btnZoomExpandCollapse.ImageIndex = 1;
                pUi.g_ZoomPanelExpanded = false;
            }
            positionPicturePanel();
            positionSubtractPanel();
        }

        private void btnZoomHelp_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, uUtility.g_HelpFile, HelpNavigator.Topic, @"capture_zoom_pan.html");
        }
        #endregion

        #region "Overlay Panel"
        private void tstPicPanel_MouseHover(object sender, EventArgs e)
        {
            panOverlay_MouseHover(null, null);
        }

        /// <summary>
        /// Opening the overlay panel moves only the subtract panel, the one panel chained beneath
        /// it.
        /// </summary>
        private void panOverlay_MouseHover(object sender, EventArgs e)
        {
            if (panOverlay.Height == PANEL_MIN_HEIGHT)
            {
                if (btnPicExpandCollapse.ImageIndex == 1) // auto fly open if pinned
                {
                    panOverlay.Height = PANEL_OVERLAY_HEIGHT;
                    positionSubtractPanel();
                }
            }
        }

        private void panOverlay_MouseLeave(object sender, EventArgs e)
        {
            if (panOverlay.Height == PANEL_OVERLAY_HEIGHT)
            {
                if (btnPicExpandCollapse.ImageIndex == 1)
                {
                    panOverlay.Height = PANEL_MIN_HEIGHT;
                    positionSubtractPanel();

                    // Collapsing the overlay panel also switches the overlay off if it is showing.
                    // The same happens when the button collapses it.
                    if (uDisplay.g_ShowOverlay)
                        uDisplay.Set_Overlay(false); // this will cause image to be redrawn later!!
                }
            }
        }

        /// <summary>
        /// Toggles the overlay panel and records the state in pUi.g_OverlayPanelExpanded. Only the
        /// collapse branch turns the overlay off.
        /// </summary>
        private void btnPicExpandCollapse_Click(object sender, EventArgs e)
        {
            if (btnPicExpandCollapse.ImageIndex == 1) // if closed, open it
            {
                panOverlay.Height = PANEL_OVERLAY_HEIGHT;
                btnPicExpandCollapse.ImageIndex = 0;
                pUi.g_OverlayPanelExpanded = true;
            }
            else // if open, close it
            {
                panOverlay.Height = PANEL_MIN_HEIGHT;
                btnPicExpandCollapse.ImageIndex = 1;
                pUi.g_OverlayPanelExpanded = false;

                if (uDisplay.g_ShowOverlay)
                    uDisplay.Set_Overlay(false); // this will cause image to be redrawn later!!
            }
            positionSubtractPanel();
        }

        private void btnOverlayHelp_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, uUtility.g_HelpFile, HelpNavigator.Topic, @"overlay_controls.html");
        }
        #endregion

        #region "Subtract Panel"
        private void tstSubtractPanel_MouseHover(object sender, EventArgs e)
        {
            panSubtract_MouseHover(null, null);
        }

        private void panSubtract_MouseHover(object sender, EventArgs e)
        {
            if (panSubtract.Height == PANEL_MIN_HEIGHT)
            {
                // The subtract panel is last in the chain, so changing its height needs no
                // repositioning.
                if (btnSubExpandCollapse.ImageIndex == 1) // auto fly open if pinned
                    panSubtract.Height = PANEL_SUBTRACT_HEIGHT;
            }
        }

        private void panSubtract_MouseLeave(object sender, EventArgs e)
        {
            if (panSubtract.Height == PANEL_SUBTRACT_HEIGHT)
            {
                if (btnSubExpandCollapse.ImageIndex == 1)
                {
                    panSubtract.Height = PANEL_MIN_HEIGHT;

                    // Hiding the subtract controls also turns subtract mode off if it is on,
                    // whether the panel was closed by mouse leave or by the button.
                    if (uImage.g_SubMode == uImage.E_SubtractMode.on)
                        uImage.Set_SubtractMode(uImage.E_SubtractMode.off);
                }
            }
        }

        private void btnSubExpandCollapse_Click(object sender, EventArgs e)
        {
            if (btnSubExpandCollapse.ImageIndex == 1) // if closed, open it
            {
                panSubtract.Height = PANEL_SUBTRACT_HEIGHT;
                btnSubExpandCollapse.ImageIndex = 0;
                pUi.g_SubtractPanelExpanded = true;
            }
            else // if open, close it
            {
                panSubtract.Height = PANEL_MIN_HEIGHT;
                btnSubExpandCollapse.ImageIndex = 1;
                pUi.g_SubtractPanelExpanded = false;

                if (uImage.g_SubMode == uImage.E_SubtractMode.on)
                    uImage.Set_SubtractMode(uImage.E_SubtractMode.off);
            }
        }

        private void btnSubtractHelp_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, uUtility.g_HelpFile, HelpNavigator.Topic, @"tools_subtraction.html");
        }

        /// <summary>
        /// Goes through the click handler only when the panel is not already at full height, which
        /// also sets the button state and the expanded flag. A panel already at full height,
        /// including one opened by hover, is left as it is.
        /// </summary>
        public void ExpandSubtractPanel()
        {
            if (panSubtract.Height != PANEL_SUBTRACT_HEIGHT)
                btnSubExpandCollapse_Click(null, null);
        }
        #endregion

        #region "Sequence Panel"
        private void tstSeqPanel_MouseHover(object sender, EventArgs e)
        {
            panSequence_MouseHover(null, null);
        }

        /// <summary>
        /// Expanding or collapsing the sequence panel calls PositionRegionPanel, because in the
        /// default layout the region panel hangs below it.
        /// </summary>
        private void panSequence_MouseHover(object sender, EventArgs e)
        {
            if (panSequence.Height == PANEL_MIN_HEIGHT)
            {
                if (btnSeqExpandCollapse.ImageIndex == 1) // auto fly open if pinned
                {
                    panSequence.Height = PANEL_SEQUENCE_HEIGHT;
                    PositionRegionPanel();
                }
            }
        }

        private void panSequence_MouseLeave(object sender, EventArgs e)
        {
            if (panSequence.Height == PANEL_SEQUENCE_HEIGHT)
            {
                if (btnSeqExpandCollapse.ImageIndex == 1)
                {
                    panSequence.Height = PANEL_MIN_HEIGHT;
                    PositionRegionPanel();
                }
            }
        }

        /// <summary>
        /// Toggles the sequence panel, records the state in pUi.g_SequencePanelExpanded, and
        /// repositions the region panel in either case.
        /// </summary>
        private void btnSeqExpandCollapse_Click(object sender, EventArgs e)
        {
            if (btnSeqExpandCollapse.ImageIndex == 1) // if closed, open it
            {
                panSequence.Height = PANEL_SEQUENCE_HEIGHT;
                btnSeqExpandCollapse.ImageIndex = 0;
                pUi.g_SequencePanelExpanded = true;
            }
            else // if open, close it
            {
                panSequence.Height = PANEL_MIN_HEIGHT;
                btnSeqExpandCollapse.ImageIndex = 1;
                pUi.g_SequencePanelExpanded = false;
            }
            PositionRegionPanel();
        }

        private void btnSequenceHelp_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, uUtility.g_HelpFile, HelpNavigator.Topic, @"sequence_create.html");
        }
        #endregion

        #region "Region panel"
        private void tstRegPanel_MouseHover(object sender, EventArgs e)
        {
            panRegion_MouseHover(null, null);
        }

        private void panRegion_MouseHover(object sender, EventArgs e)
        {
            if (panRegion.Height == PANEL_MIN_HEIGHT)
            {
                if (btnRegExpandCollapse.ImageIndex == 1) // auto fly open if pinned
                {
                    // The region panel's expanded height depends on the license, so the hover,
                    // leave and click handlers all pick PANEL_TS_REGION_HEIGHT or
                    // PANEL_REGION_HEIGHT the same way.
                    if (pLicense.g_Thermoscreen)
                        panRegion.Height = PANEL_TS_REGION_HEIGHT;
                    else
                        panRegion.Height = PANEL_REGION_HEIGHT;
                }
            }
        }

        private void panRegion_MouseLeave(object sender, EventArgs e)
        {
            // The leave check must compare against the license-specific height. Otherwise a
            // hover-opened panel at the other height would never be matched and would stay open.
            if (pLicense.g_Thermoscreen)
            {
                if (panRegion.Height == PANEL_TS_REGION_HEIGHT)
                {
                    if (btnRegExpandCollapse.ImageIndex == 1)
                        panRegion.Height = PANEL_MIN_HEIGHT;
                }
            }
            else
            {
                if (panRegion.Height == PANEL_REGION_HEIGHT)
                {
                    if (btnRegExpandCollapse.ImageIndex == 1)
                        panRegion.Height = PANEL_MIN_HEIGHT;
                }
            }
        }

        /// <summary>
        /// Toggles the region panel and records the state in pUi.g_RegionPanelExpanded. No other
        /// panel is positioned from the region panel, so nothing is repositioned.
        /// </summary>
        private void btnRegExpandCollapse_Click(object sender, EventArgs e)
        {
            if (btnRegExpandCollapse.ImageIndex == 1) // if closed, open it
            {
                if (pLicense.g_Thermoscreen)
                    panRegion.Height = PANEL_TS_REGION_HEIGHT;
                else
                    panRegion.Height = PANEL_REGION_HEIGHT;
                btnRegExpandCollapse.ImageIndex = 0;
                pUi.g_RegionPanelExpanded = true;
            }
            else // if open, close it
            {
                panRegion.Height = PANEL_MIN_HEIGHT;
                btnRegExpandCollapse.ImageIndex = 1;
                pUi.g_RegionPanelExpanded = false;
            }
        }

        private void btnRegionHelp_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, uUtility.g_HelpFile, HelpNavigator.Topic, @"regions_create.html");
        }

        #endregion
        #endregion

        // The panels will not expand when mouse enters this control because at runtime,
        // it is hidden behind the panels. However, when the mouse moves from over the
        // display picture box to this control (which happens right after the mouse moves from
        // a palette or nte board combobox to this control), this event is fired. At that
        // point, we need to close the panel and reset the values to default.
        private void vUi_MouseEnter(object sender, EventArgs e)
        {
            // Passing none excludes no panel, so every hover-opened panel is collapsed.
            confirmCollapsedPanels(e_Panel.none);
        }

        /// <summary>
        /// Names the panel that confirmCollapsedPanels should leave open. The value none leaves
        /// none open.
        /// </summary>
        private enum e_Panel { none, palette, zoom, picture, subtract, sequence, region }

        /// <summary>
        /// Runs each panel's mouse-leave handler except for the named panel. Only panels opened by
        /// hover collapse, and each handler also repositions the panels below it. Turning off the
        /// overlay or subtract mode is part of that, as in a real mouse leave.
        /// </summary>
        private void confirmCollapsedPanels(e_Panel currPanel_)
        {
            if (currPanel_ != e_Panel.palette) panSlider_MouseLeave(null, null);
            if (currPanel_ != e_Panel.zoom) panZoom_MouseLeave(null, null);
            if (currPanel_ != e_Panel.picture) panOverlay_MouseLeave(null, null);
            if (currPanel_ != e_Panel.subtract) panSubtract_MouseLeave(null, null);
            if (currPanel_ != e_Panel.sequence) panSequence_MouseLeave(null, null);
            if (currPanel_ != e_Panel.region) panRegion_MouseLeave(null, null);
        }
        #endregion

        #region "File menu and shortcut panel methods"

        #region "Open settings"

        private void mnuOpenSettings_Click(object sender, EventArgs e)
        {
            // The toolbar button stays checked while the modal dialog is open and is unchecked
            // when it returns.
            btnOpenSettings.Checked = true;

            showOpenSettingsDialog();

            btnOpenSettings.Checked = false;
        }

        /// <summary>
        /// Checks a series of blocking conditions before showing the dialog and returns early at
        /// the first one that applies. A chosen .oset file is then loaded into the preferences, the
        /// shortcuts and the changeable settings, and the slider display is refreshed.
        /// </summary>
        private void showOpenSettingsDialog()
        {
            OpenFileDialog sfd = new OpenFileDialog();
            string fileDir = "";

            try
            {
                // The project-lock check applies only when pTmcUi is loaded and has a project.
                // pTmcUi.LockedMessage reports the lock to the user.
                if (pTmcUi.g_FLoaded &&
                    pTmcUi.g_Form.Ip_ProjectExists &&
                    pTmcUi.g_ProjectLocked)
                {
                    pTmcUi.LockedMessage();
                    return;
                }

                if (uImage.g_Capturing)
                {
                    uUtility.ShowInfoMessage("A program settings file cannot be opened while capturing images.", "Open Program Settings");
                    return;
                }

                if (uSeq.g_IsPlaying)
                {
                    uUtility.ShowInfoMessage("A program settings file cannot be opened while playing an image sequence.", "Open Program Settings");
                    return;
                }

                // A true result from IsInstrumentInUse stops the open. Any message comes from
                // inside that call, using the text and title passed here.
                if (uUtility.IsInstrumentInUse(true, "Program settings cannot be opened", "Open Program Settings", true, true, true, true, true))
                    return;

                fileDir = uUtility.g_FileDir + @"Program Settings\";
                sfd.DefaultExt = "oset";
                sfd.AddExtension = true;
                sfd.CheckFileExists = true;
                sfd.CheckPathExists = true;

                // Reopens at the last opened file's folder with that file preselected. Otherwise
                // it starts in the Program Settings folder under uUtility.g_FileDir.
                if (pUi.g_OpenSettingsFilename != "")
                {
                    sfd.InitialDirectory = Path.GetDirectoryName(pUi.g_OpenSettingsFilename);
                    sfd.FileName = pUi.g_OpenSettingsFilename;
                }
                else
                {
                    sfd.InitialDirectory = fileDir;
                    sfd.FileName = "";
                }
                // The starting folder is created if needed before the dialog shows, so the default
                // folder exists even on first use.
                uUtility.MakeSureDirectoryExists(sfd.InitialDirectory);
                sfd.RestoreDirectory = false;
                sfd.Filter = "program settings (*.oset)|*.oset";
                sfd.FilterIndex = 1;
                sfd.Multiselect = false;
                sfd.ShowReadOnly = false;
                sfd.ReadOnlyChecked = false;
                sfd.ShowHelp = false;
                sfd.Title = "Open Program Settings";
                sfd.AutoUpgradeEnabled = true;
                sfd.DereferenceLinks = true;
                sfd.SupportMultiDottedExtensions = false;
                sfd.ValidateNames = true;
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    string extension = Path.GetExtension(sfd.FileName);
                    // The extension is compared without regard to case, so "a.OSET" is accepted.
                    // "a.oset.bak" is rejected, because Path.GetExtension returns ".bak" for it.
                    if (String.Equals(extension, ".oset",
                        StringComparison.OrdinalIgnoreCase))
                    {
                        pUi.g_OpenSettingsFilename = sfd.FileName;

                        // All three loaders read the same file. The remembered filename is updated
                        // before loading, so it changes even if a loader later throws.
                        pUserPref.LoadINI(sfd.FileName);
                        pShortcuts.LoadINI(sfd.FileName);
                        uINI.LoadChangeable_All(sfd.FileName);
                        // With the Thermoscreen license, the slider max value is checked against
                        // the temperature range from uTs before the input ranges are set.
                        if (pLicense.g_Thermoscreen)
                            uPalette.CheckAndAssignSliderMinMaxValues(uTs.g_TempRangeMin, uTs.g_TempRangeMax, uPalette.E_Slider.max, true);
                        // After loading, the slider input ranges, scale range, scale drawing,
                        // slider positions and default labels are refreshed in order. SetIni_All
                        // then runs last.
                        uPalette.SetMinMaxInputBoxRanges();
                        uPalette.CheckAndExpandSliderScaleRange();
                        // The scale range is held in metric (the C-suffixed fields) and converted
                        // to the current temperature units before drawing.
                        uMain.VUi.IDrawSliderScale(
                           uUtility.MetricToCurrUnits_Temp(uPalette.g_SliderScaleRangeMinC),
                           uUtility.MetricToCurrUnits_Temp(uPalette.g_SliderScaleRangeMaxC));
                        uPalette.DrawCurrentSliderPositions();
                        uPalette.UpdateDefaultMaxMinLabels();
                        uUtility.SetIni_All(true, true, true, true);
                    }
                    else
                        uUtility.ShowInfoMessage("Cannot open file: " + sfd.FileName + "\r\n\nOnly files with extension .oset can be opened.", "Open Program Settings");
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }
        #endregion

        #region "Save settings"

        private void mnuSaveSettings_Click(object sender, EventArgs e)
        {
            btnSaveSettings.Checked = true;

            showSaveSettingsDialog();

            btnSaveSettings.Checked = false;
        }

        /// <summary>
        /// Shows a save dialog and writes only the changeable settings to the chosen .oset file.
        /// The folder of that file is remembered for the next save.
        /// </summary>
        private void showSaveSettingsDialog()
        {
            SaveFileDialog sfd = new SaveFileDialog();
            string fileDir = "";

            try
            {
                fileDir = uUtility.g_FileDir + @"Program Settings\";
                sfd.DefaultExt = "oset";
                sfd.AddExtension = true;
                sfd.CheckFileExists = false;
                sfd.CheckPathExists = true;
                // Unlike the open dialog, which remembers a full filename, saving remembers only a
                // folder, and the file name box starts empty each time.
                if (pUi.g_SaveSettingsDir != "")
                    sfd.InitialDirectory = pUi.g_SaveSettingsDir;
                else
                    sfd.InitialDirectory = fileDir;
                uUtility.MakeSureDirectoryExists(sfd.InitialDirectory);
                sfd.FileName = "";
                // The dialog asks before overwriting an existing file. CheckFileExists is false so
                // that new names are allowed.
                sfd.OverwritePrompt = true;
                sfd.RestoreDirectory = false;
                sfd.Filter = "program settings (*.oset)|*.oset";
                sfd.FilterIndex = 1;
                sfd.CreatePrompt = false;
                sfd.ShowHelp = false;
                sfd.Title = "Save Program Settings";
                sfd.AutoUpgradeEnabled = true;
                sfd.DereferenceLinks = true;
                sfd.SupportMultiDottedExtensions = false;
                sfd.ValidateNames = true;
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    // The same case-insensitive .oset check as in the open dialog. Any other
                    // extension gets a message and nothing is written.
                    string extension = Path.GetExtension(sfd.FileName);
                    if (String.Equals(extension, ".oset",
                        StringComparison.OrdinalIgnoreCase))
                    {
                        pUi.g_SaveSettingsDir = Path.GetDirectoryName(sfd.FileName);

                        uINI.SaveChangeable_All(sfd.FileName, true);
                    }
                    else
                        uUtility.ShowInfoMessage("Cannot save file: " + sfd.FileName + "\r\n\nOnly files with extension .oset can be saved.", "Save Program Settings");
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }
        #endregion

        #region "Save startup settings"
        /// <summary>
        /// Saves the changeable, stage and instrument settings to their startup files in turn. Each
        /// failure gets its own message, and one success message appears only when all three
        /// succeed.
        /// </summary>
        private void mnuSaveStartupSettings_Click(object sender, EventArgs e)
        {
            bool success_importable_settings = false;
            bool success_stage_settings = false;
            bool success_inst_settings = false;

            success_importable_settings = uINI.SaveChangeable_All(uINI.g_ChangeableSettingsFilename, true);
            if (!success_importable_settings)
                uUtility.ShowInfoMessage("Changeable settings could not be saved.", "Save Changeable Settings");

            success_stage_settings = uINI.SaveStage_All(uINI.g_StageFilename, true);
            if (!success_stage_settings)
                uUtility.ShowInfoMessage("Linear stage settings could not be saved.", "Save Linear Stage Settings");

            success_inst_settings = uINI.SaveInst_All(uINI.g_InstFilename, true);
            if (!success_inst_settings)
                uUtility.ShowInfoMessage("Instrument settings could not be saved.", "Save Instrument Settings");

            // The non-short-circuit & changes nothing here, since all three saves have already
            // run. The three results are only combined.
            if (success_importable_settings & success_stage_settings & success_inst_settings)
            {
                uUtility.ShowInfoMessage("Startup settings were saved successfully.", "Save Startup Settings");
            }
        }
        #endregion

        #region "Preferences"

        /// <summary>
        /// Opens the preferences form with the main form as its owner.
        /// </summary>
        private void mnuUserPreferences_Click(object sender, EventArgs e)
        {
            pUserPref.Showform(uMain.VUi);
        }
        #endregion

        #region "Shortcuts"
        /// <summary>
        /// Opens the shortcuts form with the main form as its owner.
        /// </summary>
        private void mnuShortcuts_Click(object sender, EventArgs e)
        {
            pShortcuts.Showform(uMain.VUi);
        }
        #endregion
        #endregion
    }
}
