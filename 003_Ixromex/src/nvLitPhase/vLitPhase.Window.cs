/*
 * Runs the phase window. On load it places the window, restores the panels from saved flags, sets
 * up the display and shows an existing phase image; on closing it saves the position and detaches
 * the display image. Collapsible panels open on hover and are pinned by their buttons. The noise
 * and region panels are restacked under the panels above them after every height change. Raw phase
 * in degrees is turned into a display image, and the overlay mask, region statistics and cursor
 * readout all convert between it and degrees with the same offset and slope. Zoom and pan read and
 * set the display's own zoom and offsets, and regions are copied to and from the main and lock-in
 * windows.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Matrox.MatroxImagingLibrary;

using Ixromex.nclsScale;
using Ixromex.npException;
using Ixromex.npLitOverlayPal;
using Ixromex.npLitPhase;
using Ixromex.npLitUi;
using Ixromex.npMsgBox;
using Ixromex.npUserPref;
using Ixromex.nuCal;
using Ixromex.nuGraphics;
using Ixromex.nuUtility;

namespace Ixromex.nvLitPhase
{
    // The phase window's construction, opening and closing, layout, panels, region and zoom
    // tools, phase image display and phase overlay. It follows the lock-in window, with
    // pLitPhase holding the settings; the overlay contrast and picture choices are the lock-in
    // ones, which pLitUi shows on both windows.
    internal partial class vLitPhase : Form
    {
        private clsScale p_PaletteScale = new clsScale();
        private clsScale p_SliderScale = new clsScale();

        public vLitPhase()
        {
            InitializeComponent();

            // The display's wheel handler works in form coordinates, so it is attached to the
            // form; the designer offers no wheel events for the spinners.
            MouseWheel += new MouseEventHandler(panDisplay_MouseWheel);
            nudSliderMax.MouseWheel += new MouseEventHandler(nudSliderMax_MouseWheel);
            nudSliderMin.MouseWheel += new MouseEventHandler(nudSliderMin_MouseWheel);
        }

        #region Form Events
        private void vLitPhase_Load(object sender, EventArgs e)
        {
            try
            {
                KeyPreview = true;
                setFormSizeAndLocation();

                // This marks the window open and ticks the lock-in window's menu item, but only
                // when that window is loaded; FormClosed undoes both.
                pLitPhase.g_FLoaded = true;
                if (pLitUi.g_FLoaded) pLitUi.g_Form.ImnuShowPhase_Checked = true;

                // The items follow e_PhaseThreshInc, whose value is used as the index.
                cboNoiseThreshInc.Items.Clear();
                cboNoiseThreshInc.Items.AddRange(new object[] { "0.001", "0.01", "0.1", "1" });

                // Panels are sized from the saved expanded flags while the display panel still has
                // its designer size. ResizeForm later shifts them by the difference.
                setupPanels();

                // The display is set up before an image is selected into the display panel's
                // window handle.
                pLitPhase.SetupDisplay();
                pLitPhase.SelectDisplayImage(panDisplay.Handle);

                pLitPhase.SetIni_vLitPhase(true);
                // ResizeForm runs after the display setup and the settings load, so it reads the
                // display size as those calls leave it.
                ResizeForm(true);
                IchkOverlayContrast_Checked = pLitUi.g_OverlayContrast;
                IchkOverlayPic_Checked = pLitUi.g_OverlayPic;

                // The window starts with the pointer tool, which also unchecks every other tool
                // button.
                SetDisplayTool(pLitPhase.E_SelectedTool.pointer);

                // Only an image that already exists is shown; otherwise the display stays as set
                // up.
                if (pLitPhase.g_PhaseImageCreated) DisplayPhaseImage();
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        private void setFormSizeAndLocation()
        {
            try
            {
                // The saved position is used only when remembering is on and the window fits
                // inside the main window's width and height. Otherwise it opens against the right
                // edge of the main window's slider panel.
                if (pUserPref.g_RemWindowLocAndSize && pLitPhase.g_WindowTop >= 0 && pLitPhase.g_WindowLeft >= 0 &&
                    pLitPhase.g_WindowTop <= uMain.VUi.Height - Height && pLitPhase.g_WindowLeft <= uMain.VUi.Width - Width)
                {
                    Top = pLitPhase.g_WindowTop;
                    Left = pLitPhase.g_WindowLeft;
                }
                else
                {
                    Location = uMain.VUi.PointToScreen(new Point(uMain.VUi.IpanSlider_Left + uMain.VUi.IpanSlider_Width, uMain.VUi.IpanSlider_Top));
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        private void vLitPhase_FormClosing(object sender, FormClosingEventArgs e)
        {
            pLitPhase.g_WindowTop = Top;
            pLitPhase.g_WindowLeft = Left;
            // The display image is detached while the form and its display panel handle still
            // exist.
            pLitPhase.DisassociateDisplayImage();
        }

        private void vLitPhase_FormClosed(object sender, FormClosedEventArgs e)
        {
            pLitPhase.g_FLoaded = false;
            // Only unticks the lock-in menu item when that window is still loaded.
            if (pLitUi.g_FLoaded) pLitUi.g_Form.ImnuShowPhase_Checked = false;
        }

        private void vLitPhase_KeyDown(object sender, KeyEventArgs e)
        {
            uUtility.KeyIsDown(e);
        }

        private void vLitPhase_KeyPress(object sender, KeyPressEventArgs e)
        {
            uUtility.KeyIsPress(e);
        }

        private void vLitPhase_MouseEnter(object sender, EventArgs e)
        {
            // Entering the form's own area closes every hover-opened panel, since e_Panel.none
            // matches none of them.
            confirmCollapsedPanels(e_Panel.none);
        }

        /// <summary>
        /// Sizes the display panel to pLitPhase's display size, moves the palette, the slider
        /// panel and the panels below the display by the same change and sizes the window around
        /// them. With redraw_ the palette and slider marks are drawn again.
        /// </summary>
        public void ResizeForm(bool redraw_)
        {
            int dx = 0;
            int dy = 0;

            try
            {
                // A display size of zero or less leaves the whole layout untouched.
                if (pLitPhase.g_DisplayWidth <= 0 || pLitPhase.g_DisplayHeight <= 0) return;

                // Example: a display growing from 640 x 480 to 800 x 600 gives dx 160 and dy 120.
                // The palette, its scale and the slider panel move 160 right, and the lower panels
                // move 120 down.
                dx = pLitPhase.g_DisplayWidth - panDisplay.Width;
                dy = pLitPhase.g_DisplayHeight - panDisplay.Height;
                panDisplay.Size = new Size(pLitPhase.g_DisplayWidth, pLitPhase.g_DisplayHeight);

                picPalette.Left += dx;
                picPalette.Height += dy;
                picPaletteScale.Left += dx;
                panSlider.Left += dx;
                // Only the panels below the display move down. The palette also stretches by dy so
                // it stays as tall as the display.
                foreach (Control panel in new Control[] { panOffset, panNoise, panOverlay, panCursor, panRegion })
                {
                    panel.Top += dy;
                }

                // The window keeps fixed margins around the display, so its size follows the
                // display size exactly.
                Width = pLitPhase.g_DisplayWidth + WINDOW_WIDTH_OUTSIDE_DISPLAY;
                Height = pLitPhase.g_DisplayHeight + WINDOW_HEIGHT_OUTSIDE_DISPLAY;

                if (redraw_)
                {
                    // Slider marks are placed again after the move.
                    pLitPhase.DrawCurrentSliderPositions();
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }
        #endregion

        #region Panels
        private void setupPanels()
        {
            setupPanel(panOffset, btnOffsetExpandCollapse, PANEL_OFFSET_WIDTH, PANEL_OFFSET_HEIGHT, pLitPhase.g_OffsetPanelExpanded);
            setupPanel(panNoise, btnNoiseExpandCollapse, PANEL_NOISE_WIDTH, PANEL_NOISE_HEIGHT, pLitPhase.g_NoisePanelExpanded);
            setupPanel(panOverlay, btnOverlayExpandCollapse, PANEL_OVERLAY_WIDTH, PANEL_OVERLAY_HEIGHT, pLitPhase.g_OverlayPanelExpanded);
            setupPanel(panCursor, btnCursorExpandCollapse, PANEL_CURSOR_WIDTH, PANEL_CURSOR_HEIGHT, pLitPhase.g_CursorPanelExpanded);
            setupPanel(panRegion, btnRegExpandCollapse, PANEL_REGION_WIDTH, PANEL_REGION_HEIGHT, pLitPhase.g_RegionPanelExpanded);
            setupPanel(panSlider, btnSliderExpandCollapse, PANEL_SLIDER_WIDTH, PANEL_SLIDER_HEIGHT, pLitPhase.g_SliderPanelExpanded);
            // Stacking runs last, after every height is set, because the noise and region
            // positions depend on the heights of the panels above them.
            positionNoisePanel();
            positionRegionPanel();
        }

        /// <summary>
        /// ImageIndex 0 on the expand/collapse button means pinned open and 1 collapsed; the
        /// hover handlers only open and close panels that are not pinned.
        /// </summary>
        private void setupPanel(Control panel_, ToolStripButton button_, int width_, int height_, bool expanded_)
        {
            panel_.Width = width_;
            panel_.Height = expanded_ ? height_ : PANEL_MIN_HEIGHT;
            button_.ImageIndex = expanded_ ? 0 : 1;
        }

        // The noise panel sits under the offset panel and the region panel under the cursor
        // panel, so each moves when the panel above it changes height.
        private void positionNoisePanel()
        {
            // The spacer keeps a fixed gap below the offset panel whatever its current height.
            panNoise.Top = panOffset.Top + panOffset.Height + VERT_SPACER;
            panNoise.Left = panOffset.Left;
        }

        private void positionRegionPanel()
        {
            panRegion.Top = panCursor.Top + panCursor.Height + VERT_SPACER;
            panRegion.Left = panCursor.Left;
        }

        private void hoverOpen(Control panel_, ToolStripButton button_, int height_, e_Panel which_)
        {
            // This opens only a panel that is collapsed and not pinned. A pinned panel, or one
            // already opened by hover, is left as it is.
            if (panel_.Height == PANEL_MIN_HEIGHT && button_.ImageIndex == 1)
            {
                panel_.Height = height_;
                positionNoisePanel();
                positionRegionPanel();
                // Other hover-opened panels are closed, so at most one panel is open by hover at a
                // time.
                confirmCollapsedPanels(which_);
            }
        }

        private void hoverClose(Control panel_, ToolStripButton button_, int height_)
        {
            // This closes only a panel at full height that is not pinned, so pinned panels stay
            // open when the mouse leaves.
            if (panel_.Height == height_ && button_.ImageIndex == 1)
            {
                panel_.Height = PANEL_MIN_HEIGHT;
                positionNoisePanel();
                positionRegionPanel();
            }
        }

        private bool toggle(Control panel_, ToolStripButton button_, int width_, int height_)
        {
            // ImageIndex 1 means collapsed. A click on a collapsed panel therefore pins it open,
            // and a click on a pinned panel collapses it. The new state is returned for the caller
            // to save.
            bool expanded = button_.ImageIndex == 1;
            setupPanel(panel_, button_, width_, height_, expanded);
            positionNoisePanel();
            positionRegionPanel();
            return expanded;
        }

        /// <summary>
        /// Hovering over a panel's tool strip opens it the same way. The hover and leave handlers
        /// ignore sender and arguments, so nulls are passed.
        /// </summary>
        private void tstOffsetPanel_MouseHover(object sender, EventArgs e) { panOffset_MouseHover(null, null); }
        private void panOffset_MouseHover(object sender, EventArgs e) { hoverOpen(panOffset, btnOffsetExpandCollapse, PANEL_OFFSET_HEIGHT, e_Panel.offset); }
        private void panOffset_MouseLeave(object sender, EventArgs e) { hoverClose(panOffset, btnOffsetExpandCollapse, PANEL_OFFSET_HEIGHT); }
        /// <summary>
        /// The saved state decides whether setupPanels opens this panel pinned or collapsed.
        /// </summary>
        private void btnOffsetExpandCollapse_Click(object sender, EventArgs e) { pLitPhase.g_OffsetPanelExpanded = toggle(panOffset, btnOffsetExpandCollapse, PANEL_OFFSET_WIDTH, PANEL_OFFSET_HEIGHT); }

        private void tstNoisePanel_MouseHover(object sender, EventArgs e) { panNoise_MouseHover(null, null); }
        private void panNoise_MouseHover(object sender, EventArgs e) { hoverOpen(panNoise, btnNoiseExpandCollapse, PANEL_NOISE_HEIGHT, e_Panel.noise); }
        private void panNoise_MouseLeave(object sender, EventArgs e) { hoverClose(panNoise, btnNoiseExpandCollapse, PANEL_NOISE_HEIGHT); }
        private void btnNoiseExpandCollapse_Click(object sender, EventArgs e) { pLitPhase.g_NoisePanelExpanded = toggle(panNoise, btnNoiseExpandCollapse, PANEL_NOISE_WIDTH, PANEL_NOISE_HEIGHT); }

        /// <summary>
        /// The overlay panel has only the pin button, with no hover open or close.
        /// </summary>
        private void btnOverlayExpandCollapse_Click(object sender, EventArgs e) { pLitPhase.g_OverlayPanelExpanded = toggle(panOverlay, btnOverlayExpandCollapse, PANEL_OVERLAY_WIDTH, PANEL_OVERLAY_HEIGHT); }

        private void tstCursorPanel_MouseHover(object sender, EventArgs e) { panCursor_MouseHover(null, null); }
        private void panCursor_MouseHover(object sender, EventArgs e) { hoverOpen(panCursor, btnCursorExpandCollapse, PANEL_CURSOR_HEIGHT, e_Panel.cursor); }
        private void panCursor_MouseLeave(object sender, EventArgs e) { hoverClose(panCursor, btnCursorExpandCollapse, PANEL_CURSOR_HEIGHT); }
        private void btnCursorExpandCollapse_Click(object sender, EventArgs e) { pLitPhase.g_CursorPanelExpanded = toggle(panCursor, btnCursorExpandCollapse, PANEL_CURSOR_WIDTH, PANEL_CURSOR_HEIGHT); }

        private void tstRegPanel_MouseHover(object sender, EventArgs e) { panRegion_MouseHover(null, null); }
        private void panRegion_MouseHover(object sender, EventArgs e) { hoverOpen(panRegion, btnRegExpandCollapse, PANEL_REGION_HEIGHT, e_Panel.region); }
        private void panRegion_MouseLeave(object sender, EventArgs e) { hoverClose(panRegion, btnRegExpandCollapse, PANEL_REGION_HEIGHT); }
        private void btnRegExpandCollapse_Click(object sender, EventArgs e) { pLitPhase.g_RegionPanelExpanded = toggle(panRegion, btnRegExpandCollapse, PANEL_REGION_WIDTH, PANEL_REGION_HEIGHT); }

        private void tstSliderPanel_MouseHover(object sender, EventArgs e) { panSlider_MouseHover(null, null); }
        private void panSlider_MouseHover(object sender, EventArgs e) { hoverOpen(panSlider, btnSliderExpandCollapse, PANEL_SLIDER_HEIGHT, e_Panel.palette); }
        private void panSlider_MouseLeave(object sender, EventArgs e) { hoverClose(panSlider, btnSliderExpandCollapse, PANEL_SLIDER_HEIGHT); }
        private void btnSliderExpandCollapse_Click(object sender, EventArgs e) { pLitPhase.g_SliderPanelExpanded = toggle(panSlider, btnSliderExpandCollapse, PANEL_SLIDER_WIDTH, PANEL_SLIDER_HEIGHT); }

        /// <summary>
        /// Closes every panel that hover opened except currPanel_; pinned panels stay open. The
        /// overlay panel has no hover, so it is left alone.
        /// </summary>
        private void confirmCollapsedPanels(e_Panel currPanel_)
        {
            if (currPanel_ != e_Panel.offset) panOffset_MouseLeave(null, null);
            if (currPanel_ != e_Panel.noise) panNoise_MouseLeave(null, null);
            if (currPanel_ != e_Panel.cursor) panCursor_MouseLeave(null, null);
            if (currPanel_ != e_Panel.region) panRegion_MouseLeave(null, null);
            if (currPanel_ != e_Panel.palette) panSlider_MouseLeave(null, null);
        }
        #endregion

        #region Offset and Noise Reduction
        private void chkPhaseOffsetEnable_Click(object sender, EventArgs e)
        {
            // The new value is the inverse of the stored flag, not the box's check state.
            pLitPhase.SetIni_PhaseOffsetEnable(!pLitPhase.g_OffsetEnable);
        }

        private void nudPhaseOffset_ValueChanged(object sender, EventArgs e)
        {
            // Skipped while p_nudValueChangedByCode is set, so changes made under that flag are
            // not saved again.
            if (p_nudValueChangedByCode) return;
            // The cast drops any fractional part of the spinner value.
            pLitPhase.SetIni_PhaseOffset((int)nudPhaseOffset.Value);
        }

        private void chkPhaseNoiseReductionEnable_Click(object sender, EventArgs e)
        {
            pLitPhase.SetIni_PhaseNoiseReductionEnable(!pLitPhase.g_NoiseReductionEnable);
        }

        private void nudNoiseThreshold_ValueChanged(object sender, EventArgs e)
        {
            if (p_nudValueChangedByCode) return;
            pLitPhase.SetIni_PhaseNoiseThreshold((double)nudNoiseThreshold.Value);
        }

        private void cboPhaseNoiseThreshInc_SelectionChangeCommitted(object sender, EventArgs e)
        {
            pLitPhase.SetIni_PhaseNoiseThreshIncrement((pLitPhase.e_PhaseThreshInc)cboNoiseThreshInc.SelectedIndex);
        }

        private void btnZeroNoiseReduction_Click(object sender, EventArgs e)
        {
            // The threshold is set to zero through the same call the spinner uses.
            pLitPhase.SetIni_PhaseNoiseThreshold(0);
        }

        // The Update buttons build the phase image again from the lock-in data, so new offset
        // and noise settings take effect.
        private void btnUpdatePhaseOffset_Click(object sender, EventArgs e)
        {
            recreatePhaseImage("Update Phase Offset");
        }

        private void btnUpdateNoiseThreshold_Click(object sender, EventArgs e)
        {
            recreatePhaseImage("Update Phase Noise Reduction");
        }

        private void recreatePhaseImage(string title_)
        {
            try
            {
                // Rebuilding needs the lock-in window open with at least one completed data cycle.
                if (!pLitUi.g_FLoaded || pLitUi.g_DataCyclesCompleted == 0)
                {
                    uUtility.ShowInfoMessage("No lock-in thermography data cycles have been completed.", title_);
                    return;
                }
                // Pending results are moved into the bin sums first, so the bin check that follows
                // sees them.
                if (pLitUi.g_ResultsAvailable) pLitUi.TransferResultBinsToBinSumArrays();
                pLitUi.CheckIfBinsFilled(false);
                if (!pLitUi.g_ImageInEachBin)
                {
                    uUtility.ShowInfoMessage("The phase image cannot be created because an inadequate number of test images have been accepted.", title_);
                    return;
                }
                // The lock-in form builds the new phase image. Auto scaling and the overlay come
                // after it because they work on that image.
                pLitUi.g_Form.CreateAndShowAmpPhase(pLitUi.E_CreateAmpPhase.phase);
                if (pLitPhase.g_AutoScaleEach) pLitPhase.AutoScale();
                // The overlay rebuild uses the overlay palette's auto-scale-each flag, not the
                // phase window's.
                if (pLitPhase.g_OverlayShow) CreatePhaseMergeOverlay(pLitOverlayPal.g_AutoScaleEach);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }
        #endregion

        #region Phase Image and Overlay
        /// <summary>
        /// Shows the raw phase image in degrees through the display buffer, where a display
        /// value is (degrees - PHASE_OFFSET) / PHASE_SLOPE; -360 degrees gives 0 and 0 degrees
        /// gives 36000. The region statistics follow the new image.
        /// </summary>
        public void DisplayPhaseImage()
        {
            MIL_ID milF32Display = MIL.M_NULL;

            try
            {
                // The arithmetic runs on a copy, so the raw buffer keeps the phase in degrees.
                MIL.MbufClone(pLitPhase.g_milRawPhaseF32, MIL.M_DEFAULT, MIL.M_DEFAULT, MIL.M_DEFAULT, MIL.M_DEFAULT, MIL.M_DEFAULT, MIL.M_COPY_SOURCE_DATA, ref milF32Display);
                MIL.MimArith(milF32Display, -pLitPhase.PHASE_OFFSET, milF32Display, 0x4000A000L);
                MIL.MimArith(milF32Display, 1.0 / pLitPhase.PHASE_SLOPE, milF32Display, 0x4000A100L);
                // The scaled result lands in the display buffer, which the overlay mask, the
                // statistics and the cursor readout all read.
                MIL.MbufCopy(milF32Display, pLitPhase.g_milDispImageU16);

                // Statistics and the cursor value are refreshed because the pixels under them just
                // changed. processMousePosition reuses the last cursor position.
                CalcRegionStats();
                processMousePosition();
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
            finally
            {
                // Freed in finally, so the clone is released even when a step throws.
                if (milF32Display != MIL.M_NULL) MIL.MbufFree(milF32Display);
            }
        }

        /// <summary>
        /// Builds the phase overlay: pixels whose phase lies between the overlay minimum and
        /// maximum show the phase image (the overlay is cleared to black, its transparent colour,
        /// there), and all other pixels show the thermal average image, or the overlay picture
        /// when that is chosen. autoScale_ goes to the thermal average overlay as in the lock-in
        /// window.
        /// </summary>
        public void CreatePhaseMergeOverlay(bool autoScale_)
        {
            MIL_ID milOverlayU8Small = MIL.M_NULL;
            MIL_ID milOverlayRGB = MIL.M_NULL;
            MIL_INT overlaySizeX = 0;
            MIL_INT overlaySizeY = 0;

            try
            {
                // Both work buffers are sized to the calibrated image: a one-band mask and a
                // three-band colour buffer.
                MIL.MbufAlloc2d(nuMil.uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY, 1 + MIL.M_UNSIGNED, MIL.M_IMAGE + MIL.M_PROC, ref milOverlayU8Small);
                MIL.MbufAllocColor(nuMil.uMil.g_milSystem, 3, uCal.g_ImageSizeX, uCal.g_ImageSizeY, 8 + MIL.M_UNSIGNED, MIL.M_IMAGE + MIL.M_PROC, ref milOverlayRGB);

                if (!pLitUi.g_OverlayPic)
                {
                    // A stale thermal average image means its overlay is rebuilt with it. When
                    // only the overlay is stale, just the overlay is rebuilt.
                    if (pLitUi.g_ThermAvgImageNeedsUpdated)
                    {
                        pLitUi.CreateThermalAvgImage();
                        pLitUi.CreateThermalAvgImageOverlay(autoScale_, false);
                    }
                    else if (pLitUi.g_ThermAvgOverlayNeedsUpdated)
                    {
                        pLitUi.CreateThermalAvgImageOverlay(autoScale_, false);
                    }
                }

                // The overlay limits are in degrees, so they pass through the display mapping
                // before the compare. In-range pixels form the mask.
                MIL.MimBinarize(pLitPhase.g_milDispImageU16, milOverlayU8Small, MIL.M_IN_RANGE,
                    (pLitPhase.g_OverlayMin - pLitPhase.PHASE_OFFSET) / pLitPhase.PHASE_SLOPE,
                    (pLitPhase.g_OverlayMax - pLitPhase.PHASE_OFFSET) / pLitPhase.PHASE_SLOPE);

                if (pLitUi.g_OverlayPic)
                {
                    MIL.MbufInquire(npOverUi.pOverUi.g_milOverlayU8, MIL.M_SIZE_X, ref overlaySizeX);
                    MIL.MbufInquire(npOverUi.pOverUi.g_milOverlayU8, MIL.M_SIZE_Y, ref overlaySizeY);
                    // The scale factors are target size over source size; for example, a 1280-wide
                    // picture into a 640-wide image gives 0.5.
                    MIL.MimResize(npOverUi.pOverUi.g_milOverlayU8, milOverlayRGB, uCal.g_ImageSizeX / (double)overlaySizeX, uCal.g_ImageSizeY / (double)overlaySizeY, 64L);
                }
                else
                {
                    // Without a picture, the lock-in window's thermal average overlay, refreshed
                    // above, is the background.
                    MIL.MbufCopy(pLitUi.g_milThermAvgOverlayU8, milOverlayRGB);
                }

                // With the mask set as the colour buffer's region, the clear to black touches only
                // in-range pixels. The call after it, with no region, lifts the mask again.
                MIL.MbufSetRegion(milOverlayRGB, milOverlayU8Small, MIL.M_DEFAULT, 1415L, MIL.M_DEFAULT);
                MIL.MbufClear(milOverlayRGB, MIL.M_RGB888(0, 0, 0));
                MIL.MbufSetRegion(milOverlayRGB, MIL.M_NULL, MIL.M_DEFAULT, 3L, MIL.M_DEFAULT);

                // The buffer is copied out only after the region is lifted, so the whole image
                // reaches the phase overlay.
                MIL.MbufCopy(milOverlayRGB, pLitPhase.g_milOverlayU8);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
            finally
            {
                // Both buffers are freed in finally, even when an allocation or step throws.
                if (milOverlayU8Small != MIL.M_NULL) MIL.MbufFree(milOverlayU8Small);
                if (milOverlayRGB != MIL.M_NULL) MIL.MbufFree(milOverlayRGB);
            }
        }

        private void chkOverlayShow_Click(object sender, EventArgs e)
        {
            pLitPhase.SetIni_OverlayShow(!pLitPhase.g_OverlayShow, true, false);
        }

        private void chkOverlayContrast_Click(object sender, EventArgs e)
        {
            pLitUi.SetIni_OverlayContrast(!pLitUi.g_OverlayContrast, true);
        }

        private void chkOverlayPic_Click(object sender, EventArgs e)
        {
            pLitUi.SetIni_OverlayPic(!pLitUi.g_OverlayPic, true);
        }

        private void btnOverlayScale_Click(object sender, EventArgs e)
        {
            pLitOverlayPal.Showform(uMain.VUi);
        }

        private void btnAutoScale_Click(object sender, EventArgs e)
        {
            pLitOverlayPal.AutoScale(true);
        }

        private void trbOverlayMax_ValueChanged(object sender, EventArgs e)
        {
            pLitPhase.SetIni_OverlayMax(trbOverlayMax.Value);
        }

        private void trbOverlayMin_ValueChanged(object sender, EventArgs e)
        {
            pLitPhase.SetIni_OverlayMin(trbOverlayMin.Value);
        }

        private void btnRefreshOverlay_Click(object sender, EventArgs e)
        {
            // The overlay is rebuilt only when it is switched on and a phase image exists;
            // otherwise a message names what is missing.
            if (!pLitPhase.g_OverlayShow)
            {
                uUtility.ShowInfoMessage("You must first check the Overlay box.", "Refresh Phase Thermal Overlay");
                return;
            }
            if (!pLitPhase.g_PhaseImageCreated)
            {
                uUtility.ShowInfoMessage("There is no phase image.", "Refresh Phase Thermal Overlay");
                return;
            }
            CreatePhaseMergeOverlay(pLitOverlayPal.g_AutoScaleEach);
        }

        private void btnLargeImageSize_Click(object sender, EventArgs e)
        {
            pLitPhase.SetIni_LargeImageSize(!pLitPhase.g_LargeImageSize);
        }
        #endregion

        #region Region Tools and Statistics
        private void btnRegColorBlack_Click(object sender, EventArgs e) { pLitPhase.SetIni_RegColorBlack(!pLitPhase.g_RegColorBlack); }
        private void btnShowScaleLegend_Click(object sender, EventArgs e) { pLitPhase.SetIni_ShowScaleLegend(!pLitPhase.g_ShowScaleLegend, true); }
        private void btnShowCenter_Click(object sender, EventArgs e) { pLitPhase.SetIni_ShowCenter(!pLitPhase.g_ShowCenter, true); }
        private void btnMeasure_Click(object sender, EventArgs e) { npMeasure.pMeasure.Showform(uMain.VUi); }

        private void btnPointer_Click(object sender, EventArgs e) { SetDisplayTool(pLitPhase.E_SelectedTool.pointer); }
        private void btnPoint_Click(object sender, EventArgs e) { SetDisplayTool(pLitPhase.E_SelectedTool.point); }
        private void btnLine_Click(object sender, EventArgs e) { SetDisplayTool(pLitPhase.E_SelectedTool.line); }
        private void btnRectangle_Click(object sender, EventArgs e) { SetDisplayTool(pLitPhase.E_SelectedTool.rectangle); }
        private void btnEllipse_Click(object sender, EventArgs e) { SetDisplayTool(pLitPhase.E_SelectedTool.ellipse); }
        private void btnPolyline_Click(object sender, EventArgs e) { SetDisplayTool(pLitPhase.E_SelectedTool.polyline); }
        private void btnPolygon_Click(object sender, EventArgs e) { SetDisplayTool(pLitPhase.E_SelectedTool.polygon); }
        private void btnZoomIn_Click(object sender, EventArgs e) { SetDisplayTool(pLitPhase.E_SelectedTool.zoomIn); }
        private void btnZoomOut_Click(object sender, EventArgs e) { SetDisplayTool(pLitPhase.E_SelectedTool.zoomOut); }
        private void btnZoomOutFull_Click(object sender, EventArgs e) { SetDisplayTool(pLitPhase.E_SelectedTool.zoomOutFull); }
        private void btnPan_Click(object sender, EventArgs e) { SetDisplayTool(pLitPhase.E_SelectedTool.pan); }

        /// <summary>
        /// Region tools are armed only while the region limit is not reached; zoom out and full
        /// zoom out act once and go back to the pointer, as in the lock-in window.
        /// </summary>
        public void SetDisplayTool(pLitPhase.E_SelectedTool newTool_)
        {
            try
            {
                switch (newTool_)
                {
                    case pLitPhase.E_SelectedTool.point:
                    case pLitPhase.E_SelectedTool.line:
                    case pLitPhase.E_SelectedTool.rectangle:
                    case pLitPhase.E_SelectedTool.ellipse:
                    case pLitPhase.E_SelectedTool.polyline:
                    case pLitPhase.E_SelectedTool.polygon:
                        // At the region limit the method returns before anything changes, so the
                        // current tool and its checked button stay.
                        if (checkForMaxRegions()) return;
                        uncheckAllCheckableButtons();
                        // Any interaction in progress is cancelled before the new one starts.
                        pLitPhase.CancelNonIdleInteraction();
                        switch (newTool_)
                        {
                            case pLitPhase.E_SelectedTool.point: pLitPhase.InteractivePointCreation(); btnPoint.Checked = true; break;
                            case pLitPhase.E_SelectedTool.line: pLitPhase.InteractiveLineCreation(); btnLine.Checked = true; break;
                            case pLitPhase.E_SelectedTool.rectangle: pLitPhase.InteractiveRectangleCreation(); btnRectangle.Checked = true; break;
                            case pLitPhase.E_SelectedTool.ellipse: pLitPhase.InteractiveEllipseCreation(); btnEllipse.Checked = true; break;
                            case pLitPhase.E_SelectedTool.polyline: pLitPhase.InteractivePolylineCreation(); btnPolyline.Checked = true; break;
                            default: pLitPhase.InteractivePolygonCreation(); btnPolygon.Checked = true; break;
                        }
                        pLitPhase.g_SelectedTool = newTool_;
                        // Region drawing uses the default cursor, and region interaction is
                        // switched back on below.
                        panDisplay.Cursor = Cursors.Default;
                        pLitPhase.EnableRegInteraction(MIL.M_ENABLE);
                        break;
                    case pLitPhase.E_SelectedTool.zoomIn:
                        uncheckAllCheckableButtons();
                        pLitPhase.CancelNonIdleInteraction();
                        pLitPhase.g_SelectedTool = newTool_;
                        btnZoomIn.Checked = true;
                        // Custom cursors load from a Cursors folder under the startup path. A
                        // missing file makes the constructor throw, and the catch reports it.
                        panDisplay.Cursor = new Cursor(Application.StartupPath + @"\Cursors\magnify-glass.cur");
                        // Region interaction is off, so clicks on the display go to the zoom-in
                        // handling instead of region editing.
                        pLitPhase.EnableRegInteraction(MIL.M_DISABLE);
                        break;
                    case pLitPhase.E_SelectedTool.pan:
                        uncheckAllCheckableButtons();
                        pLitPhase.CancelNonIdleInteraction();
                        pLitPhase.g_SelectedTool = newTool_;
                        btnPan.Checked = true;
                        panDisplay.Cursor = new Cursor(Application.StartupPath + @"\Cursors\open-hand.cur");
                        pLitPhase.EnableRegInteraction(MIL.M_DISABLE);
                        break;
                    // Pointer, zoomOut and zoomOutFull all land here.
                    default:
                        uncheckAllCheckableButtons();
                        pLitPhase.CancelNonIdleInteraction();
                        if (newTool_ == pLitPhase.E_SelectedTool.zoomOut) clickToZoomOut();
                        if (newTool_ == pLitPhase.E_SelectedTool.zoomOutFull) zoomPanOutFull();
                        pLitPhase.g_SelectedTool = pLitPhase.E_SelectedTool.pointer;
                        btnPointer.Checked = true;
                        panDisplay.Cursor = Cursors.Default;
                        pLitPhase.EnableRegInteraction(MIL.M_ENABLE);
                        break;
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        private void uncheckAllCheckableButtons()
        {
            btnZoomIn.Checked = false;
            btnPan.Checked = false;
            btnPointer.Checked = false;
            btnPoint.Checked = false;
            btnLine.Checked = false;
            btnRectangle.Checked = false;
            btnEllipse.Checked = false;
            btnPolyline.Checked = false;
            btnPolygon.Checked = false;
        }

        private bool checkForMaxRegions()
        {
            // The >= test blocks a new region as soon as the count reaches MAX_REGIONS.
            if (pLitPhase.g_NumRegions >= MAX_REGIONS)
            {
                uUtility.ShowInfoMessage("A maximum of " + MAX_REGIONS.ToString() + " regions can be created.", "Create Region");
                return true;
            }
            return false;
        }

        private void btnDeleteRegion_Click(object sender, EventArgs e)
        {
            try
            {
                if (pLitPhase.g_NumRegions == 0)
                {
                    uUtility.ShowInfoMessage("No region exists.", "Delete Region");
                    return;
                }
                // The clear removes every graphic, scale legend and centre mark included, so those
                // are drawn again when shown.
                MIL.MgraClear(MIL.M_DEFAULT, pLitPhase.g_glGraphics);
                pLitPhase.g_NumRegions = 0;
                // Statistics fall back to the whole image now that no region is left.
                CalcRegionStats();
                if (pLitPhase.g_ShowScaleLegend || pLitPhase.g_ShowCenter) pLitPhase.CreateAllGraphics();
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Shows the maximum, minimum and mean phase in degrees of the region, or of the whole
        /// image when there is no region.
        /// </summary>
        public void CalcRegionStats()
        {
            MIL_ID milRegion = MIL.M_NULL;
            MIL_ID milResult = MIL.M_NULL;
            double maxValue = 0;
            double minValue = 0;
            double meanValue = 0;

            try
            {
                // With a region, its first graphic is copied into the single-region list and set
                // as the display image's region, so the statistics cover only its pixels.
                if (pLitPhase.g_NumRegions > 0)
                {
                    MIL.MgraClear(MIL.M_DEFAULT, pLitPhase.g_glSingleReg);
                    MIL.MgraCopy(pLitPhase.g_glGraphics, pLitPhase.g_glSingleReg, 131289, 67108864, 1, new MIL_INT[] { 0 }, MIL.M_NULL, MIL.M_DEFAULT);
                    MIL.MbufSetRegion(pLitPhase.g_milDispImageU16, pLitPhase.g_glSingleReg, MIL.M_DEFAULT, 525703, MIL.M_DEFAULT);
                }
                MIL.MimAlloc(nuMil.uMil.g_milSystem, 16, MIL.M_DEFAULT, ref milRegion);
                MIL.MimControl(milRegion, 2503, MIL.M_ENABLE);
                MIL.MimControl(milRegion, 2502, MIL.M_ENABLE);
                MIL.MimControl(milRegion, 2509, MIL.M_ENABLE);
                MIL.MimAllocResult(nuMil.uMil.g_milSystem, MIL.M_DEFAULT, 281474976710656L, ref milResult);
                MIL.MimStatCalculate(milRegion, pLitPhase.g_milDispImageU16, milResult, MIL.M_DEFAULT);
                // Results come back in display units, not degrees.
                MIL.MimGetResult(milResult, 343597386183L, ref maxValue);
                MIL.MimGetResult(milResult, 343597386182L, ref minValue);
                MIL.MimGetResult(milResult, 343597386189L, ref meanValue);
                // The region is lifted again, so later work on the display image sees all of it.
                if (pLitPhase.g_NumRegions > 0)
                {
                    MIL.MbufSetRegion(pLitPhase.g_milDispImageU16, MIL.M_NULL, MIL.M_DEFAULT, 3, MIL.M_DEFAULT);
                }
                // Display units go back to degrees with the slope and offset, the inverse of
                // DisplayPhaseImage's mapping.
                lblMaxVal.Text = string.Format("{0:0.00}", maxValue * pLitPhase.PHASE_SLOPE + pLitPhase.PHASE_OFFSET);
                lblMinVal.Text = string.Format("{0:0.00}", minValue * pLitPhase.PHASE_SLOPE + pLitPhase.PHASE_OFFSET);
                lblMeanVal.Text = string.Format("{0:0.00}", meanValue * pLitPhase.PHASE_SLOPE + pLitPhase.PHASE_OFFSET);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
            finally
            {
                // Both statistics objects are freed in finally, even when a step throws.
                if (milResult != MIL.M_NULL) MIL.MimFree(milResult);
                if (milRegion != MIL.M_NULL) MIL.MimFree(milRegion);
            }
        }

        private void radTransferMain_Click(object sender, EventArgs e)
        {
            pLitPhase.SetIni_PhaseRegionTransfer(pLitPhase.E_RegionTransfer.main);
        }

        private void radTransferLockin_Click(object sender, EventArgs e)
        {
            pLitPhase.SetIni_PhaseRegionTransfer(pLitPhase.E_RegionTransfer.other);
        }

        /// <summary>
        /// Sends the phase region to the main window or to the lock-in window, after asking
        /// before a region there is replaced.
        /// </summary>
        private void btnSendRegion_Click(object sender, EventArgs e)
        {
            try
            {
                if (pLitPhase.g_NumRegions == 0)
                {
                    uUtility.ShowInfoMessage("No region exists.", "Send Region");
                    return;
                }
                if (pLitPhase.g_RegionTransfer == pLitPhase.E_RegionTransfer.main)
                {
                    // Existing main-window regions are replaced only after the user confirms; with
                    // none, the copy goes ahead without asking.
                    if (uGraphics.g_NumRegions > 0 && !confirmReplace("Regions already exist on the main screen.\r\n\nAre you sure you want to replace those regions with the phase region?", "Send Region")) return;
                    uGraphics.DeleteAllRegions(false);
                    copyRegion(pLitPhase.g_glGraphics, uGraphics.g_glGraphics, uGraphics.g_RegColorBlack);
                    // The count is raised before the settings calls, which address region 0, the
                    // copied one.
                    uGraphics.g_NumRegions += 1;
                    npRegSettings.pRegSettings.AssignDefaultSettings(0);
                    npRegSettings.pRegSettings.SetAllResultChangedToTrue();
                    uMain.VUi.DisplayAllTestSettings();
                    // Selecting the region, building its emissivity lookup and reprocessing when
                    // not capturing bring the main window up to date with the new region.
                    uGraphics.SelectRegion(-1, true);
                    npRegSettings.pRegSettings.CalcAssignEmissLookup(0, npRegSettings.pRegSettings.g_Emissivity[0], npESettings.pESettings.g_BackgroundTempC);
                    if (!nuImage.uImage.g_Capturing) nuImage.uImage.ProcessImage(nuImage.uImage.E_CaptureType.noCapture, false, false, false);
                }
                else
                {
                    if (!pLitUi.g_FLoaded)
                    {
                        uUtility.ShowInfoMessage("The lock-in thermography window is not currently displayed.\r\n\nPlease display the lock-in thermography window and try again.", "Send Region");
                        return;
                    }
                    if (pLitUi.g_NumRegions > 0 && !confirmReplace("A lock-in region already exists.\r\n\nAre you sure you want to replace the lock-in region with the phase region?", "Send Region")) return;
                    // The lock-in list is cleared and its count zeroed before the copy, so the
                    // phase region becomes its only region.
                    MIL.MgraClear(MIL.M_DEFAULT, pLitUi.g_glGraphics);
                    pLitUi.g_NumRegions = 0;
                    copyRegion(pLitPhase.g_glGraphics, pLitUi.g_glGraphics, pLitUi.g_RegColorBlack);
                    pLitUi.g_NumRegions += 1;
                    // The lock-in window's statistics and graphics are refreshed for its new
                    // region.
                    pLitUi.g_Form.CalcRegionStats();
                    pLitUi.CreateAllGraphics();
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Takes the first region of the main window or the lock-in region as the phase region,
        /// after asking before the phase region is replaced.
        /// </summary>
        private void btnGetRegion_Click(object sender, EventArgs e)
        {
            MIL_ID source = MIL.M_NULL;

            try
            {
                if (pLitPhase.g_RegionTransfer == pLitPhase.E_RegionTransfer.main)
                {
                    if (uGraphics.g_NumRegions == 0)
                    {
                        uUtility.ShowInfoMessage("No regions exist on the main screen.\r\n\nPlease draw at least one region on the main screen and try again.", "Get Region");
                        return;
                    }
                    // Only the source list is chosen here; copyRegion takes its first graphic.
                    source = uGraphics.g_glGraphics;
                }
                else
                {
                    if (!pLitUi.g_FLoaded || pLitUi.g_NumRegions == 0)
                    {
                        uUtility.ShowInfoMessage("A lock-in region does not exist.\r\n\nPlease draw a lock-in region and try again.", "Get Region");
                        return;
                    }
                    source = pLitUi.g_glGraphics;
                }
                // The phase region is replaced only after confirmation; with none, no question is
                // asked.
                if (pLitPhase.g_NumRegions > 0 && !confirmReplace("Do you want to replace the phase region?", "Get Region")) return;

                MIL.MgraClear(MIL.M_DEFAULT, pLitPhase.g_glGraphics);
                pLitPhase.g_NumRegions = 0;
                copyRegion(source, pLitPhase.g_glGraphics, pLitPhase.g_RegColorBlack);
                // The phase window now holds exactly one region, and its statistics and graphics
                // follow it.
                pLitPhase.g_NumRegions += 1;
                CalcRegionStats();
                pLitPhase.CreateAllGraphics();
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        private bool confirmReplace(string message_, string title_)
        {
            // Only an OK answer counts as yes; the second button is the default.
            return pMsgBox.ShowformInvoke(message_, title_, pMsgBox.E_Buttons.okCancel, pMsgBox.E_AlertType.exclamation, pMsgBox.E_Default.button2, false, pMsgBox.E_DoNoShowType.deleteAllReg) == pMsgBox.E_Return.ok;
        }

        /// <summary>
        /// Copies the first graphic of source_ to the end of destination_ and gives it the region
        /// colour of the destination window, as the lock-in window does.
        /// </summary>
        private void copyRegion(MIL_ID source_, MIL_ID destination_, bool colorBlack_)
        {
            MIL.MgraCopy(source_, destination_, 131289, 67108864, 1, new MIL_INT[] { 0 }, MIL.M_NULL, MIL.M_DEFAULT);
            // The recolour addresses graphic index 0, which is the copied region when the
            // destination held no graphics before the copy.
            MIL.MgraControlList(destination_, MIL.M_GRAPHIC_INDEX(0), MIL.M_DEFAULT, MIL.M_COLOR,
                colorBlack_ ? (MIL_INT)MIL.M_RGB888(1, 1, 1) : (MIL_INT)1090519039);
        }
        #endregion

        #region Display Mouse, Zoom and Pan
        private void panDisplay_Click(object sender, EventArgs e)
        {
            // Click carries no coordinates, so the cursor's screen position is converted to
            // display panel coordinates.
            Point clickedPos = panDisplay.PointToClient(Cursor.Position);

            if (pLitPhase.g_SelectedTool == pLitPhase.E_SelectedTool.zoomIn)
            {
                clickToZoomIn(clickedPos.X, clickedPos.Y);
            }
            else if (pLitPhase.g_SelectedTool == pLitPhase.E_SelectedTool.pointer && npMeasure.pMeasure.g_FLoaded && pLitPhase.g_NumRegions > 0)
            {
                npMeasure.pMeasure.g_Form.SetClickFields();
            }
        }

        private void panDisplay_MouseDown(object sender, MouseEventArgs e)
        {
            if (pLitPhase.g_SelectedTool == pLitPhase.E_SelectedTool.pan || pLitPhase.g_SelectedTool == pLitPhase.E_SelectedTool.pointer)
            {
                panMouseDown(e.Location);
            }
        }

        private void panDisplay_MouseMove(object sender, MouseEventArgs e)
        {
            // The readout updates on every move whatever the tool; panning follows only with the
            // left button held.
            processMouseMove(e.X, e.Y);
            if (pLitPhase.g_SelectedTool == pLitPhase.E_SelectedTool.pan && e.Button == MouseButtons.Left)
            {
                panMouseMove(e.Location);
            }
        }

        /// <summary>
        /// Shows the image position and the phase in degrees under the cursor; positions outside
        /// the image leave the labels as they are.
        /// </summary>
        private void processMouseMove(int dispX_, int dispY_)
        {
            double displayScale = 0;
            double displayOffsetX = 0;
            double displayOffsetY = 0;
            double imageX = 0;
            double imageY = 0;
            ushort[] pixelVal = new ushort[1];

            try
            {
                MIL.MdispInquire(pLitPhase.g_milDisplay, 6605L, ref displayScale);
                MIL.MdispInquire(pLitPhase.g_milDisplay, 6603L, ref displayOffsetX);
                MIL.MdispInquire(pLitPhase.g_milDisplay, 6604L, ref displayOffsetY);
                // A zero or negative scale would divide by zero or mirror the mapping, so nothing
                // is shown.
                if (displayScale <= 0) return;
                // Example: scale 2, X offset 100 and display X 50 give image X 50 / 2 + 100 = 125.
                imageX = dispX_ / displayScale + displayOffsetX;
                imageY = dispY_ / displayScale + displayOffsetY;

                // Only positions inside the calibrated image are read; others keep the last shown
                // values.
                if (imageX >= 0 && imageX < uCal.g_ImageSizeX && imageY >= 0 && imageY < uCal.g_ImageSizeY)
                {
                    // The fractional image position is truncated to the pixel that is read.
                    MIL.MbufGet2d(pLitPhase.g_milDispImageU16, (long)imageX, (long)imageY, 1, 1, pixelVal);
                    lblCursorPosition.Text = Math.Truncate(imageX) + "," + Math.Truncate(imageY);
                    lblCursorVal.Text = string.Format("{0:0.00}", pixelVal[0] * pLitPhase.PHASE_SLOPE + pLitPhase.PHASE_OFFSET);
                    // The display position is kept so processMousePosition can refresh the readout
                    // after the image changes.
                    p_CursorPixelX = dispX_;
                    p_CursorPixelY = dispY_;
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        private void processMousePosition()
        {
            processMouseMove(p_CursorPixelX, p_CursorPixelY);
        }

        /// <summary>
        /// Doubles the zoom and keeps the clicked image point under the cursor.
        /// </summary>
        private void clickToZoomIn(double displayClickX_, double displayClickY_)
        {
            double currentZoom = 0;
            double offsetX = 0;
            double offsetY = 0;

            try
            {
                MIL.MdispInquire(pLitPhase.g_milDisplay, 6605, ref currentZoom);
                MIL.MdispInquire(pLitPhase.g_milDisplay, 6603, ref offsetX);
                MIL.MdispInquire(pLitPhase.g_milDisplay, 6604, ref offsetY);
                // This display control is switched off while zoom and pan change, and finally
                // switches it back on even if a step throws.
                MIL.MdispControl(pLitPhase.g_milDisplay, 3199, MIL.M_DISABLE);
                ZoomDisplay(2 * currentZoom);
                // Example: zoom 1, offset 0, click at X 100. Zoom becomes 2 and the pan is 100 + 0
                // - 50 = 50, so image X 100 is still under the cursor (100 / 2 + 50).
                PanDisplay(displayClickX_ / currentZoom + offsetX - displayClickX_ / (2 * currentZoom),
                           displayClickY_ / currentZoom + offsetY - displayClickY_ / (2 * currentZoom));
                // Graphics are rebuilt for the new zoom and pan.
                pLitPhase.CreateAllGraphics();
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
            finally
            {
                MIL.MdispControl(pLitPhase.g_milDisplay, 3199, MIL.M_ENABLE);
            }
        }

        /// <summary>
        /// Halves the zoom about the centre of the display.
        /// </summary>
        private void clickToZoomOut()
        {
            double currentZoom = 0;
            double offsetX = 0;
            double offsetY = 0;
            // Zoom out centres on the middle of the display, not on a clicked point.
            double halfWidth = pLitPhase.g_DisplayWidth / 2.0;
            double halfHeight = pLitPhase.g_DisplayHeight / 2.0;

            try
            {
                MIL.MdispInquire(pLitPhase.g_milDisplay, 6605, ref currentZoom);
                MIL.MdispInquire(pLitPhase.g_milDisplay, 6603, ref offsetX);
                MIL.MdispInquire(pLitPhase.g_milDisplay, 6604, ref offsetY);
                MIL.MdispControl(pLitPhase.g_milDisplay, 3199, MIL.M_DISABLE);
                ZoomDisplay(currentZoom / 2);
                // Example: display 640 wide, zoom 2, offset 50. Zoom becomes 1 and the pan is 160
                // + 50 - 320 = -110, which PanDisplay raises to 0.
                PanDisplay(halfWidth / currentZoom + offsetX - halfWidth / (currentZoom / 2),
                           halfHeight / currentZoom + offsetY - halfHeight / (currentZoom / 2));
                pLitPhase.CreateAllGraphics();
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
            finally
            {
                MIL.MdispControl(pLitPhase.g_milDisplay, 3199, MIL.M_ENABLE);
            }
        }

        /// <summary>
        /// Fits the whole image into the display and removes any panning.
        /// </summary>
        private void zoomPanOutFull()
        {
            try
            {
                MIL.MdispControl(pLitPhase.g_milDisplay, 3199, MIL.M_DISABLE);
                // The fit uses the width only. For example, a 640-wide display and a 320-wide
                // image give zoom 2, which ZoomDisplay shows as 1x.
                ZoomDisplay((double)pLitPhase.g_DisplayWidth / uCal.g_ImageSizeX);
                // A pan of 0,0 removes any offset, and PanDisplay still applies its clamp.
                PanDisplay(0, 0);
                pLitPhase.CreateAllGraphics();
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
            finally
            {
                MIL.MdispControl(pLitPhase.g_milDisplay, 3199, MIL.M_ENABLE);
            }
        }

        /// <summary>
        /// Zooms the display and shows the zoom relative to the fitted image, highlighted when it
        /// is not 1x.
        /// </summary>
        public void ZoomDisplay(double zoomLevel_)
        {
            double zoomLevel = 0;

            try
            {
                MIL.MdispZoom(pLitPhase.g_milDisplay, zoomLevel_, zoomLevel_);
                // The zoom is divided by the fitted zoom. For example, 4 on a fit of 2 shows 2x;
                // only an exact 1 is shown in normal text.
                zoomLevel = zoomLevel_ / ((double)pLitPhase.g_DisplayWidth / uCal.g_ImageSizeX);
                lblZoomLevel.ForeColor = zoomLevel == 1 ? SystemColors.ControlText : SystemColors.MenuHighlight;
                lblZoomLevel.Text = string.Format("{0:0.#}", zoomLevel) + "x";
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Pans to the given image offset, held between 0 and the largest offset that still
        /// fills the display.
        /// </summary>
        public void PanDisplay(double newOffsetX_, double newOffsetY_)
        {
            MIL_INT imageSizeX = 0;
            MIL_INT imageSizeY = 0;
            double zoom = 0;

            try
            {
                MIL.MbufInquire(pLitPhase.g_milDispImageU16, MIL.M_SIZE_X, ref imageSizeX);
                MIL.MbufInquire(pLitPhase.g_milDispImageU16, MIL.M_SIZE_Y, ref imageSizeY);
                // The zoom is read back from the display, so when both change, ZoomDisplay must
                // run first, as the zoom methods here do.
                MIL.MdispInquire(pLitPhase.g_milDisplay, 6605, ref zoom);
                // Example: a 640-wide image and display at zoom 2 allow offsets up to 640 - 320 =
                // 320. When the visible width exceeds the image, the upper bound goes negative and
                // Math.Max gives 0.
                newOffsetX_ = Math.Max(0, Math.Min(newOffsetX_, (double)imageSizeX - pLitPhase.g_DisplayWidth / zoom));
                newOffsetY_ = Math.Max(0, Math.Min(newOffsetY_, (double)imageSizeY - pLitPhase.g_DisplayHeight / zoom));
                MIL.MdispPan(pLitPhase.g_milDisplay, newOffsetX_, newOffsetY_);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }
        #endregion
    }
}
