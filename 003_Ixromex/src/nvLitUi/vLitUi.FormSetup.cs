using System;
using System.Drawing;
using System.Windows.Forms;
using Matrox.MatroxImagingLibrary;

using Ixromex.nclsScale;
using Ixromex.npException;
using Ixromex.npHiddenSettings;
using Ixromex.npLicense;
using Ixromex.npLitAdvSaveExp;
using Ixromex.npLitAdvSettings;
using Ixromex.npLitDepth;
using Ixromex.npLitOverlayPal;
using Ixromex.npLitPhase;
using Ixromex.npLitSetup;
using Ixromex.npLitUi;
using Ixromex.npUserPref;
using Ixromex.nuUtility;

namespace Ixromex.nvLitUi
{
    // The lock-in window's construction, opening and closing, its layout for the display size,
    // and the test, test information, results and overlay panels that the designer wires.
    internal partial class vLitUi : System.Windows.Forms.Form
    {
        private clsScale p_PaletteScale = new clsScale();
        private clsScale p_SliderScale = new clsScale();
        private MIL_INT p_GraphicType = 0;
        // The pulse timers of pulse power mode; startPulseTimerOn and the tick handlers run them.
        private Timer p_tmrPulseOn = new Timer();
        private Timer p_tmrPulseOff = new Timer();

        /// <summary>
        /// The wheel handlers are attached here because the designer does not offer them. The
        /// display's handler works in form coordinates, so it is attached to the form.
        /// </summary>
        public vLitUi()
        {
            InitializeComponent();

            MouseWheel += new MouseEventHandler(panDisplay_MouseWheel);
            nudSliderMax.MouseWheel += new MouseEventHandler(nudSliderMax_MouseWheel);
            nudSliderMin.MouseWheel += new MouseEventHandler(nudSliderMin_MouseWheel);
            trbSinglePhaseAngle.MouseWheel += new MouseEventHandler(trbSinglePhaseAngle_MouseWheel);
            trbCycleImage.MouseWheel += new MouseEventHandler(trbCycleImage_MouseWheel);
            trbOverlayRange.MouseWheel += new MouseEventHandler(trbOverlayRange_MouseWheel);

            p_tmrPulseOn.Tick += new EventHandler(p_tmrPulseOn_Tick);
            p_tmrPulseOff.Tick += new EventHandler(p_tmrPulseOff_Tick);
        }

        #region -- Form Events --
        /// <summary>
        /// The loaded flag is set before the setters run, because they only reach the controls of
        /// a loaded form. The display is bound to the panel before the stored settings draw on it.
        /// </summary>
        private void vLitUi_Load(object sender, EventArgs e)
        {
            try
            {
                KeyPreview = true;
                setFormSizeAndLocation();

                pLitUi.g_FLoaded = true;
                uMain.VUi.IbtnLit_Checked = true;

                SetupTopMenubarAndButtonVisibility();
                setupPanels();

                pLitUi.SetupDisplay();
                pLitUi.SelectDisplayImage(panDisplay.Handle);

                pLitUi.SetIni_vLitUi(true);
                ResizeForm(true);
                initControls();

                SetDisplayTool(pLitUi.E_SelectedTool.pointer);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// A saved position is used only when the user keeps window positions and the window
        /// still fits inside the main window; otherwise it opens right of the main slider panel.
        /// </summary>
        private void setFormSizeAndLocation()
        {
            try
            {
                if (pUserPref.g_RemWindowLocAndSize && pLitUi.g_WindowTop >= 0 && pLitUi.g_WindowLeft >= 0 &&
                    pLitUi.g_WindowTop <= uMain.VUi.Height - Height && pLitUi.g_WindowLeft <= uMain.VUi.Width - Width)
                {
                    Top = pLitUi.g_WindowTop;
                    Left = pLitUi.g_WindowLeft;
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

        /// <summary>
        /// A running test feeds this window every frame, so the window stays open until the test
        /// is stopped.
        /// </summary>
        private void vLitUi_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (pLitUi.g_TestInProgress)
            {
                uUtility.ShowInfoMessage("A lock-in thermography test is currently in progress. You must first stop the test before the " +
                                         "Lock-in Thermography window can be closed.", "Close Lock-in Thermography Window");
                e.Cancel = true;
                return;
            }

            pLitUi.g_WindowTop = Top;
            pLitUi.g_WindowLeft = Left;
            pLitUi.DisassociateDisplayImage();
        }

        private void vLitUi_FormClosed(object sender, FormClosedEventArgs e)
        {
            pLitUi.g_FLoaded = false;
            uMain.VUi.IbtnLit_Checked = false;

            // The lock-in windows below work on this window's data, so they close with it.
            if (pLitSetup.g_FLoaded) { pLitSetup.g_Form.Close(); }
            if (pLitAdvSettings.g_FLoaded) { pLitAdvSettings.g_Form.Close(); }
            if (pLitAdvSaveExp.g_FLoaded) { pLitAdvSaveExp.g_Form.Close(); }
            if (pLitOverlayPal.g_FLoaded) { pLitOverlayPal.g_Form.Close(); }
            if (pLitDepth.g_FLoaded) { pLitDepth.g_Form.Close(); }
            if (pLitPhase.g_FLoaded) { pLitPhase.g_Form.Close(); }
        }

        private void vLitUi_KeyDown(object sender, KeyEventArgs e)
        {
            uUtility.KeyIsDown(e);
        }

        private void vLitUi_KeyPress(object sender, KeyPressEventArgs e)
        {
            uUtility.KeyIsPress(e);
        }
        #endregion

        #region -- Setup --
        /// <summary>
        /// Instruments and relays are offered only when licensed, and the defect depth tool only
        /// when the hidden setting shows it.
        /// </summary>
        public void SetupTopMenubarAndButtonVisibility()
        {
            try
            {
                mnuInst.Visible = pLicense.g_Instrument;
                btnInst.Visible = pLicense.g_Instrument;
                mnuLockinRelays.Visible = pLicense.g_Relays;
                btnLockinRelays.Visible = pLicense.g_Relays;
                mnuTools.Visible = pHiddenSettings.g_ShowDefectDepth;
                mnuDefectDepth.Visible = pHiddenSettings.g_ShowDefectDepth;
                btnDefectDepth.Visible = pHiddenSettings.g_ShowDefectDepth;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Shows the test state held in pLitUi: frequency, cycles, counts and readings. It runs
        /// when the window opens and again after a test is opened from file. The bins per cycle
        /// are worked out from the loaded frequency first (the setup shows the frequency), since
        /// loading the settings does not do it.
        /// </summary>
        private void initControls()
        {
            try
            {
                pLitSetup.SetupForCycleFrequency();
                DisplayCycleTimeFields();
                UpdateTestDataFields();
                pLitUi.Set_vLitUi();
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Gives each panel the height its stored expanded state asks for. ImageIndex 0 on the
        /// expand/collapse button means pinned open and 1 means collapsed, as the hover handlers
        /// expect.
        /// </summary>
        private void setupPanels()
        {
            setupPanel(panTesting, btnTestExpandCollapse, PANEL_TEST_WIDTH, PANEL_TEST_HEIGHT, pLitUi.g_TestPanelExpanded);
            setupPanel(panTestInfo, btnInfoExpandCollapse, PANEL_DATA_WIDTH, PANEL_DATA_HEIGHT, pLitUi.g_DataPanelExpanded);
            setupPanel(panUpdate, btnResultExpandCollapse, PANEL_RESULT_WIDTH, PANEL_RESULT_HEIGHT, pLitUi.g_ResultPanelExpanded);
            setupPanel(panOverlay, btnOverlayExpandCollapse, PANEL_OVERLAY_WIDTH, PANEL_OVERLAY_HEIGHT, pLitUi.g_OverlayPanelExpanded);
            setupPanel(panSinglePhase, btnSingleExpandCollapse, PANEL_SINGLE_WIDTH, PANEL_SINGLE_HEIGHT, pLitUi.g_SinglePanelExpanded);
            setupPanel(panCycleSequence, btnCycleExpandCollapse, PANEL_CYCLE_WIDTH, PANEL_CYCLE_HEIGHT, pLitUi.g_CyclePanelExpanded);
            setupPanel(panCursor, btnCursorExpandCollapse, PANEL_CURSOR_WIDTH, PANEL_CURSOR_HEIGHT, pLitUi.g_CursorPanelExpanded);
            setupPanel(panRegion, btnRegExpandCollapse, PANEL_REGION_WIDTH, PANEL_REGION_HEIGHT, pLitUi.g_RegionPanelExpanded);
            setupPanel(panSlider, btnSliderExpandCollapse, PANEL_SLIDER_WIDTH, PANEL_SLIDER_HEIGHT, pLitUi.g_SliderPanelExpanded);

            positionInfoPanel();
            positionSinglePanel();
            positionCyclePanel();
            positionRegionPanel();
        }

        private void setupPanel(Control panel_, ToolStripButton button_, int width_, int height_, bool expanded_)
        {
            panel_.Width = width_;
            panel_.Height = expanded_ ? height_ : PANEL_MIN_HEIGHT;
            button_.ImageIndex = expanded_ ? 0 : 1;
        }

        /// <summary>
        /// Sizes the display panel to pLitUi's display size and moves the palette, the slider
        /// panel and the panels below the display by the same change. The window is the display
        /// plus the fixed room around it. With redraw_ the palette and slider marks are drawn
        /// again for the new height.
        /// </summary>
        public void ResizeForm(bool redraw_)
        {
            int dx = 0;
            int dy = 0;

            try
            {
                if (pLitUi.g_DisplayWidth <= 0 || pLitUi.g_DisplayHeight <= 0) return;

                dx = pLitUi.g_DisplayWidth - panDisplay.Width;
                dy = pLitUi.g_DisplayHeight - panDisplay.Height;
                panDisplay.Size = new Size(pLitUi.g_DisplayWidth, pLitUi.g_DisplayHeight);

                picPalette.Left += dx;
                picPalette.Height += dy;
                picPaletteScale.Left += dx;
                panSlider.Left += dx;
                foreach (Control panel in new Control[] { panTesting, panTestInfo, panUpdate, panSinglePhase, panOverlay, panCycleSequence, panCursor, panRegion })
                {
                    panel.Top += dy;
                }

                Width = pLitUi.g_DisplayWidth + WINDOW_WIDTH_OUTSIDE_DISPLAY;
                Height = pLitUi.g_DisplayHeight + WINDOW_HEIGHT_OUTSIDE_DISPLAY;

                if (redraw_)
                {
                    pLitUi.DrawCurrentSliderPositions();
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }
        #endregion

        #region -- Panel Positions --
        // Each panel of the lower rows sits under the panel above it, so it moves whenever that
        // panel changes height.
        private void positionInfoPanel()
        {
            panTestInfo.Top = panTesting.Top + panTesting.Height + VERT_SPACER;
            panTestInfo.Left = panTesting.Left;
        }

        private void positionSinglePanel()
        {
            panSinglePhase.Top = panUpdate.Top + panUpdate.Height + VERT_SPACER;
            panSinglePhase.Left = panUpdate.Left;
        }

        private void positionCyclePanel()
        {
            panCycleSequence.Top = panOverlay.Top + panOverlay.Height + VERT_SPACER;
            panCycleSequence.Left = panOverlay.Left;
        }

        private void positionRegionPanel()
        {
            panRegion.Top = panCursor.Top + panCursor.Height + VERT_SPACER;
            panRegion.Left = panCursor.Left;
        }
        #endregion

        #region -- Test, Test Information, Results and Overlay Panels --
        // Same rules as the other panels: hover opens a collapsed panel that is not pinned, leave
        // closes it again, and the button pins it open or closes it and keeps the state in pLitUi.
        private void tstTestPanel_MouseHover(object sender, EventArgs e)
        {
            panTest_MouseHover(null, null);
        }

        private void panTest_MouseHover(object sender, EventArgs e)
        {
            if (panTesting.Height == PANEL_MIN_HEIGHT & btnTestExpandCollapse.ImageIndex == 1)
            {
                panTesting.Height = PANEL_TEST_HEIGHT;
                positionInfoPanel();
                confirmCollapsedPanels(e_Panel.test);
            }
        }

        private void panTest_MouseLeave(object sender, EventArgs e)
        {
            if (panTesting.Height == PANEL_TEST_HEIGHT & btnTestExpandCollapse.ImageIndex == 1)
            {
                panTesting.Height = PANEL_MIN_HEIGHT;
                positionInfoPanel();
            }
        }

        private void btnTestExpandCollapse_Click(object sender, EventArgs e)
        {
            pLitUi.g_TestPanelExpanded = btnTestExpandCollapse.ImageIndex == 1;
            setupPanel(panTesting, btnTestExpandCollapse, PANEL_TEST_WIDTH, PANEL_TEST_HEIGHT, pLitUi.g_TestPanelExpanded);
            positionInfoPanel();
        }

        private void tstInfoPanel_MouseHover(object sender, EventArgs e)
        {
            panTestInfo_MouseHover(null, null);
        }

        private void panTestInfo_MouseHover(object sender, EventArgs e)
        {
            if (panTestInfo.Height == PANEL_MIN_HEIGHT & btnInfoExpandCollapse.ImageIndex == 1)
            {
                panTestInfo.Height = PANEL_DATA_HEIGHT;
                confirmCollapsedPanels(e_Panel.data);
            }
        }

        private void panTestInfo_MouseLeave(object sender, EventArgs e)
        {
            if (panTestInfo.Height == PANEL_DATA_HEIGHT & btnInfoExpandCollapse.ImageIndex == 1)
            {
                panTestInfo.Height = PANEL_MIN_HEIGHT;
            }
        }

        private void btnInfoExpandCollapse_Click(object sender, EventArgs e)
        {
            pLitUi.g_DataPanelExpanded = btnInfoExpandCollapse.ImageIndex == 1;
            setupPanel(panTestInfo, btnInfoExpandCollapse, PANEL_DATA_WIDTH, PANEL_DATA_HEIGHT, pLitUi.g_DataPanelExpanded);
        }

        private void tstUpdatePanel_MouseHover(object sender, EventArgs e)
        {
            panUpdate_MouseHover(null, null);
        }

        private void panUpdate_MouseHover(object sender, EventArgs e)
        {
            if (panUpdate.Height == PANEL_MIN_HEIGHT & btnResultExpandCollapse.ImageIndex == 1)
            {
                panUpdate.Height = PANEL_RESULT_HEIGHT;
                positionSinglePanel();
                confirmCollapsedPanels(e_Panel.result);
            }
        }

        private void panUpdate_MouseLeave(object sender, EventArgs e)
        {
            if (panUpdate.Height == PANEL_RESULT_HEIGHT & btnResultExpandCollapse.ImageIndex == 1)
            {
                panUpdate.Height = PANEL_MIN_HEIGHT;
                positionSinglePanel();
            }
        }

        private void btnResultsExpandCollapse_Click(object sender, EventArgs e)
        {
            pLitUi.g_ResultPanelExpanded = btnResultExpandCollapse.ImageIndex == 1;
            setupPanel(panUpdate, btnResultExpandCollapse, PANEL_RESULT_WIDTH, PANEL_RESULT_HEIGHT, pLitUi.g_ResultPanelExpanded);
            positionSinglePanel();
        }

        private void tstOverlayPanel_MouseHover(object sender, EventArgs e)
        {
            panOverlay_MouseHover(null, null);
        }

        /// <summary>
        /// Opens to the 110 pixels that panOverlay_MouseLeave and the expand button use.
        /// </summary>
        private void panOverlay_MouseHover(object sender, EventArgs e)
        {
            if (panOverlay.Height == PANEL_MIN_HEIGHT & btnOverlayExpandCollapse.ImageIndex == 1)
            {
                panOverlay.Height = PANEL_OVERLAY_HEIGHT;
                positionCyclePanel();
                confirmCollapsedPanels(e_Panel.overlay);
            }
        }
        #endregion
    }
}
