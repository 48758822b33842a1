/*
 * Gives other code narrow, single-purpose access to the form's controls. Setters push state into
 * buttons, menu items, labels, combo boxes, spinners and trackbars, and getters report control
 * positions, sizes and a few live states. Many check-state setters write one value to a toolbar
 * button and its matching menu or context-menu item, so the two stay in step. Setters that change
 * a combo index, a slider spinner or the sequence trackbar raise one of three shared flags around
 * the assignment, then clear the flag whether or not the assignment throws, and discard any
 * exception. The slider-move methods forward to p_SliderScale only after its range is initialized.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using CustomToolStrip;
using CustomPanel;
using System.Windows.Forms.VisualStyles;

namespace Ixromex.nvUi
{
    public partial class vUi : Form
    {
        // vUi interface methods
        public void IMoveSliderHiValue(
            double newValue_)
        {
            // Until p_SliderScale reports RangeInitialized, the call does nothing, and the
            // requested high value is dropped rather than stored for later.
            if (p_SliderScale.RangeInitialized)
            {
                // The high marker picture box and the scale picture box go to p_SliderScale along
                // with the value. The form keeps no copy of the value itself.
                p_SliderScale.MoveSliderHiValue(
                    picSliderHi,
                    picSliderScale,
                    newValue_);
            }
        }

        // vUi interface methods
        public void IMoveSliderLowValue(
            double newValue_)
        {
            // Same guard as the high marker: a call made before the range is set is ignored.
            if (p_SliderScale.RangeInitialized)
            {
                // Passes the low marker instead of the high one, but the same scale picture box,
                // so both markers are moved against one shared scale.
                p_SliderScale.MoveSliderLowValue(
                    picSliderLow,
                    picSliderScale,
                    newValue_);
            }
        }

        /// <summary>
        /// imageNum_ indexes imlOnOff, so it must run from 0 to that list's Images.Count minus one.
        /// Any other value makes the ImageCollection indexer throw ArgumentOutOfRangeException,
        /// which nothing here catches.
        /// </summary>
        public void IbtnImageAvgEnable_Image(
            int imageNum_)
        {
            btnImageAvgEnable.Image =
                imlOnOff.Images[imageNum_];
        }

        /// <summary>
        /// Same indexing rule as the on/off images, but checked against imlRecord, a separate list
        /// whose own count sets the valid range.
        /// </summary>
        public void IbtnSeqRecord_Image(
            int imageNum_)
        {
            btnSeqRecord.Image =
                imlRecord.Images[imageNum_];
        }

        /// <summary>
        /// Clears every selected row and cell in the grid. Called on its own, it leaves nothing
        /// highlighted.
        /// </summary>
        public void IdgvDataGrid_ClearSelection()
        {
            dgvDataGrid.ClearSelection();
        }

        /// <summary>
        /// reg_ is a zero-based row position, not a key. A value outside 0 to Rows.Count minus one
        /// makes the Rows indexer throw before any row is marked.
        /// </summary>
        public void IdgvDataGrid_Row_Select(
            int reg_)
        {
            dgvDataGrid.Rows[reg_].Selected = true;
            // Activates the grid control after its row is marked, so input focus moves to the grid
            // that shows the selection.
            dgvDataGrid.Select();
        }

        public void IpicSliderScale_Refresh()
        {
            // Refresh invalidates the scale and repaints it immediately, instead of waiting for a
            // later paint message.
            picSliderScale.Refresh();
        }

        /// <summary>
        /// One of the few flags here that can be read as well as written, so a caller can save the
        /// menu strip's enabled state and put it back later.
        /// </summary>
        public bool ImstMainMenu_Enabled
        {
            set
            {
                mstMainMenu.Enabled = value;
            }
            get
            {
                return mstMainMenu.Enabled;
            }
        }

        /// <summary>
        /// Write-only. The context menu's enabled state cannot be read back through this property.
        /// </summary>
        public bool IcmsForm_Enabled
        {
            set
            {
                cmsForm.Enabled = value;
            }
        }

        public bool ImnuLensCal_Checked
        {
            set
            {
                mnuLensCal.Checked = value;
            }
        }

        public bool ImnuUserBpr_Checked
        {
            set
            {
                mnuBpr.Checked = value;
            }
        }

        public bool ImnuAbout_Checked
        {
            set
            {
                mnuAbout.Checked = value;
            }
        }

        public bool ImnuStatus_Checked
        {
            set
            {
                mnuStatus.Checked = value;
            }
        }

        public bool ItstTop_Enabled
        {
            set
            {
                tstTop.Enabled = value;
            }
        }

        /// <summary>
        /// Top is measured from the top of the toolbar's parent client area, not from the screen.
        /// </summary>
        public int ItstTop_Top
        {
            get
            {
                return tstTop.Top;
            }
        }

        public bool ItstShortcuts_Enabled
        {
            set
            {
                tstShortcuts.Enabled = value;
            }
        }

        public bool IbtnCamLinkInit_Checked
        {
            set
            {
                btnCamLinkInit.Checked = value;
            }
        }

        public bool IbtnCamLinkPower_Checked
        {
            set
            {
                btnCamLinkPower.Checked = value;
            }
        }

        public bool IbtnCamCom_Checked
        {
            set
            {
                btnCamCom.Checked = value;
            }
        }

        /// <summary>
        /// Writes the toolbar button and the context-menu item in one call, so the two never show
        /// different states after it returns.
        /// </summary>
        public bool IbtnThermalCapture_Checked
        {
            set
            {
                btnThermalCapture.Checked = value;
                cmsThermalCapture.Checked = value;
            }
        }

        public bool IbtnAtomSettings_Checked
        {
            set
            {
                btnAtomSettings.Checked = value;
            }
        }

        public bool IbtnTouchupEnable_Checked
        {
            set
            {
                btnTouchupEnable.Checked = value;
            }
        }

        public void IbtnTouchupEnable_Image(
            int imageNum_)
        {
            btnTouchupEnable.Image =
                imlOnOff.Images[imageNum_];
        }

        /// <summary>
        /// Every combo index setter below follows the same pattern, built around
        /// p_cboIndexChangedByCode.
        /// </summary>
        public int IcboLens_SelectedIndex
        {
            set
            {
                try
                {
                    // SelectedIndexChanged is raised synchronously inside the SelectedIndex
                    // assignment. Anything that reads the flag during that event therefore sees
                    // true, and once the setter returns the flag is false again.
                    p_cboIndexChangedByCode = true;
                    cboLens.SelectedIndex = value;
                    p_cboIndexChangedByCode = false;
                }
                catch
                {
                    // Worked case: with four items, a value of 4 lies outside -1 to 3, so the
                    // setter throws before the selection changes. This catch clears the flag and
                    // discards the exception: the caller gets no error and the old index stays. A
                    // value of -1 is accepted and leaves no item selected. An exception thrown by
                    // a handler during the change is discarded the same way.
                    p_cboIndexChangedByCode = false;
                }
            }
        }

        /// <summary>
        /// Has a getter as well as a setter, so a caller can read the current color, for example to
        /// compare it before changing it.
        /// </summary>
        public Color IcboLens_BackColor
        {
            set
            {
                cboLens.BackColor = value;
            }
            get
            {
                return cboLens.BackColor;
            }
        }

        /// <summary>
        /// Same flag pattern as the lens combo. The flag is one plain bool shared by every combo
        /// setter, so it marks that some combo change is running, not which one.
        /// </summary>
        public int IcboRange_SelectedIndex
        {
            set
            {
                try
                {
                    // Because the flag is not a counter, a nested setter call made from inside a
                    // change handler sets it false on return, while this outer assignment may
                    // still be running.
                    p_cboIndexChangedByCode = true;
                    cboRange.SelectedIndex = value;
                    p_cboIndexChangedByCode = false;
                }
                catch
                {
                    p_cboIndexChangedByCode = false;
                }
            }
        }

        public Color IcboRange_BackColor
        {
            set
            {
                cboRange.BackColor = value;
            }
            get
            {
                return cboRange.BackColor;
            }
        }

        /// <summary>
        /// Same guarded index setter. An index outside the item list is dropped without any error
        /// reaching the caller.
        /// </summary>
        public int IcboPemType_SelectedIndex
        {
            set
            {
                try
                {
                    p_cboIndexChangedByCode = true;
                    cboPemType.SelectedIndex = value;
                    p_cboIndexChangedByCode = false;
                }
                catch
                {
                    p_cboIndexChangedByCode = false;
                }
            }
        }

        public int IcboPemIndex_SelectedIndex
        {
            set
            {
                try
                {
                    p_cboIndexChangedByCode = true;
                    cboPemIndex.SelectedIndex = value;
                    p_cboIndexChangedByCode = false;
                }
                catch
                {
                    p_cboIndexChangedByCode = false;
                }
            }
        }

        /// <summary>
        /// Sets only the toolbar button. No menu item is mirrored here.
        /// </summary>
        public bool IbtnPemCapture_Checked
        {
            set
            {
                btnPemCapture.Checked = value;
            }
        }

        public bool ImnuPemSettings_Checked
        {
            set
            {
                btnPemSettings.Checked = value;
            }
        }

        /// <summary>
        /// Mirrors the value onto the context-menu item as well as the toolbar button.
        /// </summary>
        public bool IbtnImageAvgEnable_Checked
        {
            set
            {
                btnImageAvgEnable.Checked = value;
                cmsImageAvgEnable.Checked = value;
            }
        }

        /// <summary>
        /// Same guarded pattern and the same shared flag as the other combo setters.
        /// </summary>
        public int IcboImageAvgLevel_SelectedIndex
        {
            set
            {
                try
                {
                    p_cboIndexChangedByCode = true;
                    cboImageAvgLevel.SelectedIndex = value;
                    p_cboIndexChangedByCode = false;
                }
                catch
                {
                    p_cboIndexChangedByCode = false;
                }
            }
        }

        /// <summary>
        /// Check state only. The button's on/off picture is set separately through
        /// IbtnUnifCorrectEnable_Image, so the two can be out of step if a caller sets just one.
        /// </summary>
        public bool IbtnUnifCorrectEnable_Checked
        {
            set
            {
                btnUnifCorrectEnable.Checked = value;
            }
        }

        public void IbtnUnifCorrectEnable_Image(
            int imageNum_)
        {
            // Uses the small imlOnOff list, so imageNum_ must be below that list's Images.Count.
            btnUnifCorrectEnable.Image =
                imlOnOff.Images[imageNum_];
        }

        public bool IbtnUnifCorrectSetup_Checked
        {
            set
            {
                btnUnifCorrectSetup.Checked = value;
            }
        }

        /// <summary>
        /// Writes both the toolbar button and the main-menu item, so whichever one the user sees
        /// shows the same state. Neither control is read back here.
        /// </summary>
        public bool IbtnUserPreferences_Checked
        {
            set
            {
                btnUserPreferences.Checked = value;
                mnuUserPreferences.Checked = value;
            }
        }

        public bool IbtnShortcuts_Checked
        {
            set
            {
                btnShortcuts.Checked = value;
                mnuShortcuts.Checked = value;
            }
        }

        /// <summary>
        /// The menu item is written before the button, but with no event flag involved the order
        /// has no effect on the result.
        /// </summary>
        public bool ImnuLargeImageSize_Checked
        {
            set
            {
                mnuLargeImageSize.Checked = value;
                btnLargeImageSize.Checked = value;
            }
        }

        public bool IbtnShowMessages_Checked
        {
            set
            {
                btnShowMessages.Checked = value;
                mnuShowMessages.Checked = value;
            }
        }

        public bool IbtnShowMsgGeni_Checked
        {
            set
            {
                btnShowMsgGeni.Checked = value;
                mnuShowMsgGeni.Checked = value;
            }
        }

        /// <summary>
        /// Writes the same display-visual-video button and menu item that IbtnVideoCamera_Checked
        /// also writes.
        /// </summary>
        public bool ImnuShowScreeningVideo_Checked
        {
            set
            {
                mnuDisplayVisualVideo.Checked = value;
                btnDisplayVisualVideo.Checked = value;
            }
        }

        public bool ImnuShowViolationReview_Checked
        {
            set
            {
                mnuDisplayViolationReview.Checked = value;
                btnShowViolationReview.Checked = value;
            }
        }

        public bool IbtnScreeningHistory_Checked
        {
            set
            {
                btnScreeningHistory.Checked = value;
                mnuScreeningHistory.Checked = value;
            }
        }

        public bool ImnuShowHeightScale_Checked
        {
            set
            {
                mnuShowHeightScale.Checked = value;
                btnShowHeightScale.Checked = value;
            }
        }

        public bool IbtnScreeningSetup_Checked
        {
            set
            {
                btnScreeningSetup.Checked = value;
                mnuScreeningSetup.Checked = value;
            }
        }

        public bool IbtnOpenImageFolder_Checked
        {
            set
            {
                btnOpenImageFolder.Checked = value;
                mnuOpenImageFolder.Checked = value;
            }
        }

        public bool IbtnImageProcessing_Checked
        {
            set
            {
                btnImageProcessing.Checked = value;
                mnuImageProcessing.Checked = value;
            }
        }

        public bool IbtnLineProfile_Checked
        {
            set
            {
                btnLineProfile.Checked = value;
                mnuLineProfile.Checked = value;
            }
        }

        public bool IbtnHistogram_Checked
        {
            set
            {
                btnHistogram.Checked = value;
                mnuHistogram.Checked = value;
            }
        }

        public bool IbtnStripChart_Checked
        {
            set
            {
                btnStripChart.Checked = value;
                mnuStripChart.Checked = value;
            }
        }

        public bool IbtnESettings_Checked
        {
            set
            {
                btnEmissSettings.Checked = value;
                mnuEmissSettings.Checked = value;
            }
        }

        public bool IbtnETables_Checked
        {
            set
            {
                btnEmissTables.Checked = value;
                mnuEmissTables.Checked = value;
            }
        }

        public bool IbtnStage_Checked
        {
            set
            {
                btnStage.Checked = value;
                mnuStage.Checked = value;
            }
        }

        public bool IbtnPosBlocks_Checked
        {
            set
            {
                btnPosBlocks.Checked = value;
                mnuPosBlocks.Checked = value;
            }
        }

        public bool IbtnThermalStage_Checked
        {
            set
            {
                btnThermalStage.Checked = value;
                mnuThermalStage.Checked = value;
            }
        }

        /// <summary>
        /// Besides its own button and menu item, this also checks or clears the
        /// display-visual-video pair. Whichever of this setter and ImnuShowScreeningVideo_Checked
        /// runs last decides that pair's state.
        /// </summary>
        public bool IbtnVideoCamera_Checked
        {
            set
            {
                btnVideoCamera.Checked = value;
                mnuVideoCamera.Checked = value;
                btnDisplayVisualVideo.Checked = value;
                mnuDisplayVisualVideo.Checked = value;
            }
        }

        public bool IbtnNotes_Checked
        {
            set
            {
                btnNotes.Checked = value;
                mnuNotes.Checked = value;
            }
        }

        public bool IbtnLit_Checked
        {
            set
            {
                btnLit.Checked = value;
                mnuLit.Checked = value;
            }
        }

        /// <summary>
        /// The button and the menu item have different names but always receive the same value
        /// here.
        /// </summary>
        public bool IbtnTmc_Checked
        {
            set
            {
                btnTmc.Checked = value;
                mnuMc.Checked = value;
            }
        }

        public bool IbtnOverlay_Checked
        {
            set
            {
                btnOverlay.Checked = value;
                mnuOverlay.Checked = value;
            }
        }

        public bool IbtnImageMean_Checked
        {
            set
            {
                btnImageMean.Checked = value;
                mnuImageMean.Checked = value;
            }
        }

        /// <summary>
        /// Reading Handle creates the panel's window handle if it does not exist yet, so an early
        /// call forces handle creation. The value stays valid until the handle is destroyed or
        /// recreated.
        /// </summary>
        public IntPtr IpanDisplay_Handle
        {
            get
            {
                return panDisplay.Handle;
            }
        }

        public bool IpanDisplay_Enabled
        {
            set
            {
                panDisplay.Enabled = value;
            }
        }

        /// <summary>
        /// Each get calls CreateGraphics and returns a new Graphics object bound to the panel. The
        /// caller owns it and must dispose it. Anything drawn through it is lost when the panel
        /// next repaints.
        /// </summary>
        public Graphics IpanDisplay_CreateGraphics
        {
            get
            {
                return panDisplay.CreateGraphics();
            }
        }

        /// <summary>
        /// The cursor applies only while the pointer is over the display panel, not to the rest of
        /// the form.
        /// </summary>
        public Cursor IpanDisplay_Cursor
        {
            set
            {
                panDisplay.Cursor = value;
            }
        }

        /// <summary>
        /// Left, Top, Width and Height together give the display panel's bounds in its parent's
        /// client coordinates. For example, Left 10 and Width 640 put its right edge at 650.
        /// </summary>
        public int IpanDisplay_Left
        {
            get
            {
                return panDisplay.Left;
            }
        }

        public int IpanDisplay_Top
        {
            get
            {
                return panDisplay.Top;
            }
        }

        public int IpanDisplay_Height
        {
            get
            {
                return panDisplay.Height;
            }
        }

        public int IpanDisplay_Width
        {
            get
            {
                return panDisplay.Width;
            }
        }

        public bool IstaImage_Enabled
        {
            set
            {
                staImage.Enabled = value;
            }
        }

        public string IlblImageFiletitle_Text
        {
            set
            {
                lblImageFiletitle.Text = value;
            }
        }

        public string IlblImageDate_Text
        {
            set
            {
                lblImageDate.Text = value;
            }
        }

        public string IlblImageBackgroundTemp_Text
        {
            set
            {
                lblImageBackgroundTemp.Text = value;
            }
        }

        public Color IpicPaletteScale_BackColor
        {
            set
            {
                picPaletteScale.BackColor = value;
            }
            get
            {
                return picPaletteScale.BackColor;
            }
        }

        /// <summary>
        /// Same kind of bounds, here for the palette scale picture box, relative to its own parent.
        /// </summary>
        public int IpicPaletteScale_Left
        {
            get
            {
                return picPaletteScale.Left;
            }
        }

        public int IpicPaletteScale_Height
        {
            get
            {
                return picPaletteScale.Height;
            }
        }

        public int IpicPaletteScale_Top
        {
            get
            {
                return picPaletteScale.Top;
            }
        }

        public int IpicPaletteScale_Width
        {
            get
            {
                return picPaletteScale.Width;
            }
        }

        public int IpicPalette_Height
        {
            get
            {
                return picPalette.Height;
            }
        }

        /// <summary>
        /// The form takes ownership of each image passed in, because the next assignment disposes
        /// it.
        /// </summary>
        public Image IpicPalette_Image
        {
            set
            {
                // The image currently shown is disposed before the new one is assigned. A caller
                // must not keep using or sharing an image after handing it over, and must pass a
                // different object each time.
                if (picPalette.Image != null)
                    picPalette.Image.Dispose();

                // Assigning null disposes the current image and leaves the box empty.
                picPalette.Image = value;
            }
        }

        public int IpicPalette_Left
        {
            get
            {
                return picPalette.Left;
            }
        }

        public int IpicPalette_Top
        {
            get
            {
                return picPalette.Top;
            }
        }

        public int IpicPalette_Width
        {
            get
            {
                return picPalette.Width;
            }
        }

        /// <summary>
        /// Only Left, Top and Width of the slider panel are exposed. Its height cannot be read
        /// through these properties.
        /// </summary>
        public int IpanSlider_Left
        {
            get
            {
                return panSlider.Left;
            }
        }

        public int IpanSlider_Top
        {
            get
            {
                return panSlider.Top;
            }
        }

        public int IpanSlider_Width
        {
            get
            {
                return panSlider.Width;
            }
        }

        public bool IpanSlider_Enabled
        {
            set
            {
                panSlider.Enabled = value;
            }
        }

        public bool IbtnGray_Checked
        {
            set
            {
                btnGray.Checked = value;
            }
        }


        public bool IbtnTemperature_Checked
        {
            set
            {
                btnTemperature.Checked = value;
            }
        }

        public bool IbtnSpectrum_Checked
        {
            set
            {
                btnSpectrum.Checked = value;
            }
        }

        public bool IchkAutoScaleEach_Checked
        {
            set
            {
                chkAutoScaleEach.Checked = value;
            }
        }

        public bool IchkScaleToRegion_Checked
        {
            set
            {
                chkScaleToRegion.Checked = value;
            }
        }

        /// <summary>
        /// All the slider spinner setters below wrap the assignment in p_nudValueChangedByCode and
        /// catch failures in the same way as the combo setters.
        /// </summary>
        public decimal InudSliderMax_Maximum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    // Lowering Maximum below the current Value clamps Value down, and lowering it
                    // below Minimum pulls Minimum down too. For example, with Minimum 0 and Value
                    // 80, setting Maximum to 50 leaves Value at 50, a change made while the flag
                    // is true.
                    nudSliderMax.Maximum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    // An exception from the assignment, or from a handler run during it, is
                    // discarded here once the flag is cleared.
                    p_nudValueChangedByCode = false;
                }
            }
            get
            {
                return nudSliderMax.Maximum;
            }
        }

        public decimal InudSliderMax_Minimum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    // Raising Minimum above Maximum pushes Maximum up to match, and a Value below
                    // the new Minimum is raised to it. For example, with range 0–100 and Value 10,
                    // setting Minimum to 20 gives Value 20.
                    nudSliderMax.Minimum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
            get
            {
                return nudSliderMax.Minimum;
            }
        }

        public decimal InudSliderMax_Value
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    // Value must lie between Minimum and Maximum. With range 0–100, setting 150
                    // throws, the catch drops it, and the spinner keeps its old value. When
                    // widening the range, set the bounds before the value.
                    nudSliderMax.Value = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        /// <summary>
        /// nudSliderMin has bounds of its own. Nothing in these setters keeps the low spinner below
        /// the high one.
        /// </summary>
        public decimal InudSliderMin_Maximum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudSliderMin.Maximum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
            get
            {
                return nudSliderMin.Maximum;
            }
        }

        public decimal InudSliderMin_Minimum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudSliderMin.Minimum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
            get
            {
                return nudSliderMin.Minimum;
            }
        }

        public decimal InudSliderMin_Value
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    // Same bounds rule as the high spinner: an out-of-range value is dropped
                    // without any error reaching the caller.
                    nudSliderMin.Value = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public bool IchkMoveTogether_Checked
        {
            set
            {
                chkMoveTogether.Checked = value;
            }
        }

        public string IlblSliderMaxDefault_Text
        {
            set
            {
                lblSliderMaxDefault.Text = value;
            }
        }

        public string IlblSliderMinDefault_Text
        {
            set
            {
                lblSliderMinDefault.Text = value;
            }
        }

        public bool IpanZoom_Enabled
        {
            set
            {
                panZoom.Enabled = value;
            }
        }

        public bool IbtnZoomIn_Checked
        {
            set
            {
                btnZoomIn.Checked = value;
            }
        }

        public bool IbtnPan_Checked
        {
            set
            {
                btnPan.Checked = value;
            }
        }

        public string IlblZoomLevel_Text
        {
            set
            {
                // Plain text assignment with no flag, because a label raises no change event that
                // the other flags guard.
                lblZoomLevel.Text = value;
            }
        }

        public Color IlblZoomLevel_ForeColor
        {
            set
            {
                lblZoomLevel.ForeColor = value;
            }
        }
        /// <summary>
        /// The getter returns the label's current Font object itself. The setter replaces that
        /// object rather than changing it.
        /// </summary>
        public Font IlblZoomLevel_Font
        {
            set
            {
                lblZoomLevel.Font = value;
            }
            get
            {
                return lblZoomLevel.Font;
            }
        }

        public bool IpanSubtract_Enabled
        {
            set
            {
                panSubtract.Enabled = value;
            }
        }

        public void IbtnSubtractReference_Image(
            int imageNum_)
        {
            // Uses imlOnOffLarge, not imlOnOff, so imageNum_ is checked against the large list's
            // own count.
            btnSubtractReference.Image =
                imlOnOffLarge.Images[imageNum_];
        }

        public void IbtnShowOverlay_Image(
            int imageNum_)
        {
            btnShowOverlay.Image =
                imlOnOffLarge.Images[imageNum_];
        }

        /// <summary>
        /// Height, Left, Top and Width together give the grid's bounds in its parent's client
        /// coordinates.
        /// </summary>
        public int IdgvDataGrid_Height
        {
            get
            {
                return dgvDataGrid.Height;
            }
        }

        public int IdgvDataGrid_Left
        {
            get
            {
                return dgvDataGrid.Left;
            }
        }

        public int IdgvDataGrid_Top
        {
            get
            {
                return dgvDataGrid.Top;
            }
        }

        public int IdgvDataGrid_Width
        {
            get
            {
                return dgvDataGrid.Width;
            }
        }

        public bool IpanSequence_Enabled
        {
            set
            {
                panSequence.Enabled = value;
            }
        }

        /// <summary>
        /// Keeps the movie button and the export menu item in step, even though their names differ.
        /// </summary>
        public bool IbtnCreateSeqMovie_Checked
        {
            set
            {
                btnCreateSeqMovie.Checked = value;
                mnuExportSeqMovie.Checked = value;
            }
        }

        public bool IbtnInst_Checked
        {
            set
            {
                btnInst.Checked = value;
                mnuInst.Checked = value;
            }
        }

        public bool IbtnSeqRelays_Checked
        {
            set
            {
                btnSeqRelays.Checked = value;
                mnuSeqRelays.Checked = value;
            }
        }

        /// <summary>
        /// Same guarded combo pattern. A rate index outside the list leaves the current rate
        /// selected.
        /// </summary>
        public int IcboSeqRecordRate_SelectedIndex
        {
            set
            {
                try
                {
                    p_cboIndexChangedByCode = true;
                    cboSeqRecordRate.SelectedIndex = value;
                    p_cboIndexChangedByCode = false;
                }
                catch
                {
                    p_cboIndexChangedByCode = false;
                }
            }
        }

        /// <summary>
        /// Check state only. The record picture is set separately through IbtnSeqRecord_Image.
        /// </summary>
        public bool IbtnSeqRecord_Checked
        {
            set
            {
                btnSeqRecord.Checked = value;
            }
        }

        public bool IbtnSeqAppend_Checked
        {
            set
            {
                btnSeqAppend.Checked = value;
            }
        }

        public int IcboSeqPlaySpeed_SelectedIndex
        {
            set
            {
                try
                {
                    p_cboIndexChangedByCode = true;
                    cboSeqPlaySpeed.SelectedIndex = value;
                    p_cboIndexChangedByCode = false;
                }
                catch
                {
                    p_cboIndexChangedByCode = false;
                }
            }
        }

        public bool IbtnSeqReverse_Checked
        {
            set
            {
                btnSeqReverse.Checked = value;
            }
        }

        public bool IbtnSeqForward_Checked
        {
            set
            {
                btnSeqForward.Checked = value;
            }
        }

        public bool IbtnSeqContinuousPlay_Checked
        {
            set
            {
                btnSeqContinuousPlay.Checked = value;
            }
        }

        /// <summary>
        /// The sequence trackbar setters use their own flag, p_trbSeqChangedByCode, separate from
        /// the combo and spinner flags.
        /// </summary>
        public int ItrbSeq_Minimum
        {
            set
            {
                try
                {
                    p_trbSeqChangedByCode = true;
                    // Setting Minimum above Maximum raises Maximum to match, and the current Value
                    // is kept inside the new range.
                    trbSeq.Minimum = value;
                    p_trbSeqChangedByCode = false;
                }
                catch
                {
                    p_trbSeqChangedByCode = false;
                }
            }
        }

        public int ItrbSeq_Maximum
        {
            set
            {
                try
                {
                    p_trbSeqChangedByCode = true;
                    // Setting Maximum below Minimum lowers Minimum to match. A caller normally
                    // sets Minimum and Maximum before Value.
                    trbSeq.Maximum = value;
                    p_trbSeqChangedByCode = false;
                }
                catch
                {
                    p_trbSeqChangedByCode = false;
                }
            }
        }

        public int ItrbSeq_Value
        {
            set
            {
                try
                {
                    p_trbSeqChangedByCode = true;
                    // Value must fall within Minimum to Maximum. With range 0–9, setting 15 throws
                    // inside the try, the catch discards it, and the thumb stays where it was.
                    trbSeq.Value = value;
                    p_trbSeqChangedByCode = false;
                }
                catch
                {
                    p_trbSeqChangedByCode = false;
                }
            }
        }

        public int ItrbSeq_TickFrequency
        {
            set
            {
                // Changes only the spacing of tick marks, not Value, so it is set without a flag
                // or a try block, and a failure here reaches the caller.
                trbSeq.TickFrequency = value;
            }
        }

        public string IlblSeqIndex_Text
        {
            set
            {
                lblSeqIndex.Text = value;
            }
        }

        public string IlblSeqRecordCount_Text
        {
            set
            {
                lblSeqRecordCount.Text = value;
            }
        }

        public string IlblSeqRecordRate_Text
        {
            set
            {
                lblSeqRecordRate.Text = value;
            }
        }

        public bool IstaSeq_Enabled
        {
            set
            {
                staSeq.Enabled = value;
            }
        }

        public string IlblSeqFiletitle_Text
        {
            set
            {
                lblSeqFiletitle.Text = value;
            }
        }

        public string IlblSeqDate_Text
        {
            set
            {
                lblSeqDate.Text = value;
            }
        }

        public string IlblSeqBackgroundTemp_Text
        {
            set
            {
                lblSeqBackgroundTemp.Text = value;
            }
        }

        /// <summary>
        /// Only Left, Top and Height of the region panel are exposed. Its width cannot be read
        /// through these properties.
        /// </summary>
        public int IpanRegion_Left
        {
            get
            {
                return panRegion.Left;
            }
        }

        public int IpanRegion_Top
        {
            get
            {
                return panRegion.Top;
            }
        }

        public int IpanRegion_Height
        {
            get
            {
                return panRegion.Height;
            }
        }

        public bool IpanRegion_Enabled
        {
            set
            {
                panRegion.Enabled = value;
            }
        }

        public bool IbtnPointer_Checked
        {
            set
            {
                btnPointer.Checked = value;
            }
        }

        public bool IbtnCursorTemp_Checked
        {
            set
            {
                btnCursorTemp.Checked = value;
            }
        }

        public bool IlblSpotMeasurement_Visible
        {
            set
            {
                lblCursorTemp.Visible = value;
            }
        }

        public bool IbtnPoint_Checked
        {
            set
            {
                btnPoint.Checked = value;
            }
        }

        /// <summary>
        /// Also writes the context-menu line item, so the toolbar and context menu agree on the
        /// chosen shape.
        /// </summary>
        public bool IbtnLine_Checked
        {
            set
            {
                btnLine.Checked = value;
                cmsLine.Checked = value;
            }
        }

        /// <summary>
        /// Same mirroring for the rectangle shape. The ellipse, polyline and polygon buttons below
        /// have no context-menu item to mirror.
        /// </summary>
        public bool IbtnRectangle_Checked
        {
            set
            {
                btnRectangle.Checked = value;
                cmsRectangle.Checked = value;
            }
        }

        public bool IbtnEllipse_Checked
        {
            set
            {
                btnEllipse.Checked = value;
            }
        }

        public bool IbtnPolyline_Checked
        {
            set
            {
                btnPolyline.Checked = value;
            }
        }

        public bool IbtnPolygon_Checked
        {
            set
            {
                btnPolygon.Checked = value;
            }
        }

        /// <summary>
        /// Pressed reads the button's live pressed state at the moment of the call. It is true only
        /// while the user holds the button, so a caller must poll it to keep acting while the
        /// button is held.
        /// </summary>
        public bool IbtnMoveRegionLeft_Pressed
        {
            get
            {
                return btnMoveRegLeft.Pressed;
            }
        }

        public bool IbtnMoveRegionRight_Pressed
        {
            get
            {
                return btnMoveRegRight.Pressed;
            }
        }

        public bool IbtnMoveRegionUp_Pressed
        {
            get
            {
                return btnMoveRegUp.Pressed;
            }
        }

        public bool IbtnMoveRegionDown_Pressed
        {
            get
            {
                return btnMoveRegDown.Pressed;
            }
        }

        public bool IbtnRegColorBlack_Checked
        {
            set
            {
                btnRegColorBlack.Checked = value;
            }
        }

        public bool IbtnRegSettings_Checked
        {
            set
            {
                btnRegSettings.Checked = value;
                mnuRegSettings.Checked = value;
            }
        }

        public bool IbtnRegInfo_Checked
        {
            set
            {
                btnRegInfo.Checked = value;
                mnuRegInfo.Checked = value;
            }
        }

        public bool IbtnShowScaleLegend_Checked
        {
            set
            {
                btnShowScaleLegend.Checked = value;
            }
        }

        public bool IbtnShowCenter_Checked
        {
            set
            {
                btnShowCenter.Checked = value;
            }
        }

        public bool IbtnMeasure_Checked
        {
            set
            {
                btnMeasure.Checked = value;
                mnuMeasure.Checked = value;
            }
        }

        public bool IbtnShowRegStats_Checked
        {
            set
            {
                btnShowRegStats.Checked = value;
            }
        }

        public bool IbtnLocateRegMax_Checked
        {
            set
            {
                btnLocateRegMax.Checked = value;
            }
        }

        public bool IpanOverlay_Enabled
        {
            set
            {
                panOverlay.Enabled = value;
            }
        }

        /// <summary>
        /// Unlike the sequence trackbar, no flag is raised and no exception is caught. A Value
        /// outside trbOverlayMax's Minimum to Maximum throws to the caller, and any ValueChanged
        /// handler runs with no flag marking the change as programmatic.
        /// </summary>
        public int ItrbOverlayMax_Value
        {
            set
            {
                trbOverlayMax.Value = value;
            }
        }

        public string IlblOverlayMax_Text
        {
            set
            {
                lblOverlayMax.Text = value;
            }
        }

        /// <summary>
        /// Same unguarded assignment for the low overlay trackbar. Its label text is set separately
        /// through IlblOverlayMin_Text.
        /// </summary>
        public int ItrbOverlayMin_Value
        {
            set
            {
                trbOverlayMin.Value = value;
            }
        }

        public string IlblOverlayMin_Text
        {
            set
            {
                lblOverlayMin.Text = value;
            }
        }

        /// <summary>
        /// Top of the main status strip, in the form's client coordinates. Read together with
        /// ItstTop_Top, it gives the vertical space between the top toolbar and the status strip.
        /// </summary>
        public int IstaMain_Top
        {
            get
            {
                return staMain.Top;
            }
        }

        public string IlblStatusInfo_Text
        {
            set
            {
                lblStatusInfo.Text = value;
            }
        }

        public string IlblProcRateLabel_Text
        {
            set
            {
                lblProcRateLabel.Text = value;
            }
        }

        public string IlblProcessingRate_Text
        {
            set
            {
                lblProcessingRate.Text = value;
            }
        }

        public string IlblDetLive_Text
        {
            set
            {
                lblDetLive.Text = value;
            }
        }

        public string IlblDetAvg_Text
        {
            set
            {
                lblDetAvg.Text = value;
            }
        }

        /// <summary>
        /// The detector and region labels that expose a readable BackColor let a caller check the
        /// current color before replacing it.
        /// </summary>
        public Color IlblDetAvg_BackColor
        {
            set
            {
                lblDetAvg.BackColor = value;
            }
            get
            {
                return lblDetAvg.BackColor;
            }
        }

        public string IlblDetSlope_Text
        {
            set
            {
                lblDetSlope.Text = value;
            }
        }

        public Color IlblDetSlope_BackColor
        {
            set
            {
                lblDetSlope.BackColor = value;
            }
            get
            {
                return lblDetSlope.BackColor;
            }
        }

        public string IlblCalDetSlopeLabel_Text
        {
            set
            {
                lblCalDetSlopeLabel.Text = value;
            }
        }

        public string IlblCalDetCountLabel_Text
        {
            set
            {
                lblCalDetCountLabel.Text = value;
            }
        }

        /// <summary>
        /// Text and back color are set through separate properties, so a caller that changes both
        /// makes two calls.
        /// </summary>
        public string IlblCalDetSlope_Text
        {
            set
            {
                lblCalDetSlope.Text = value;
            }
        }

        public Color IlblCalDetSlope_BackColor
        {
            set
            {
                lblCalDetSlope.BackColor = value;
            }
            get
            {
                return lblCalDetSlope.BackColor;
            }
        }

        public string IlblCalDetCount_Text
        {
            set
            {
                lblCalDetCount.Text = value;
            }
        }

        public Color IlblCalDetCount_BackColor
        {
            set
            {
                lblCalDetCount.BackColor = value;
            }
            get
            {
                return lblCalDetCount.BackColor;
            }
        }

        public string IlblRegSlopeLabel_Text
        {
            set
            {
                lblRegSlopeLabel.Text = value;
            }
        }

        public string IlblRegCountLabel_Text
        {
            set
            {
                lblRegCountLabel.Text = value;
            }
        }

        public string IlblRegSlope_Text
        {
            set
            {
                lblRegSlope.Text = value;
            }
        }

        public Color IlblRegSlope_BackColor
        {
            set
            {
                lblRegSlope.BackColor = value;
            }
            get
            {
                return lblRegSlope.BackColor;
            }
        }

        public string IlblRegCount_Text
        {
            set
            {
                lblRegCount.Text = value;
            }
        }

        public Color IlblRegCount_BackColor
        {
            set
            {
                lblRegCount.BackColor = value;
            }
            get
            {
                return lblRegCount.BackColor;
            }
        }

        /// <summary>
        /// Set-only text properties like these store nothing on the form beyond the label's own
        /// Text.
        /// </summary>
        public string IlblBayoLive_Text
        {
            set
            {
                lblBayoLive.Text = value;
            }
        }

        public string IlblBayoAvg_Text
        {
            set
            {
                lblBayoAvg.Text = value;
            }
        }

        public string IlblBayoDetDelta_Text
        {
            set
            {
                lblBayoDetDelta.Text = value;
            }
        }

        public string IlblLicSerNumLabel_Text
        {
            set
            {
                lblLicSerNumLabel.Text = value;
            }
        }

        public string IlblLicSerNum_Text
        {
            set
            {
                lblLicSerNum.Text = value;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        [System.Diagnostics.DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
        {
            // The finally block ensures the base form is disposed even if disposing the component
            // container throws.
            try
            {
                // Components in the designer container are released only when disposing is true,
                // which is the explicit Dispose path. On the finalizer path they are left alone,
                // and a null container is skipped.
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
            }
            finally
            {
                // Passes the same disposing value to the Form base class, so it releases its own
                // window and child control resources.
                base.Dispose(disposing);
            }
        }
    }
}
