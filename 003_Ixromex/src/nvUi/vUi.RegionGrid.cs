/*
 * Connects the main form's thermal display to its region data grid. Turning the mouse wheel over
 * the display nudges the high or low palette slider, and the pointer position is mapped to an
 * image pixel whose temperature is shown in a floating label. The grid shows each region's
 * settings, live statistics and pass/fail colouring, with row i always standing for region i, so
 * each per-region method uses one index for both the grid and the region settings arrays.
 * Statistics refresh is throttled by a frame counter built from the update-rate preference and the
 * current frame rate, and the I-prefixed methods let other code run a control's action only while
 * that control is enabled.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Matrox.MatroxImagingLibrary;
using MccDaq;
using System.Linq;
using System.Drawing.Printing;

namespace Ixromex.nvUi
{
    public partial class vUi : Form
    {
        /// <summary>
        /// Moves one palette slider by a fixed share of the slider scale range for each wheel
        /// notch. The pointer's half of the display picks the slider: upper half for the high
        /// slider, lower half for the low one. Values are worked in metric units and converted back
        /// to current units only to redraw the scale. Example: a range of 20 to 120 gives a step of
        /// 0.02*100 = 2.0 per notch, or 0.1 with Control held.
        /// </summary>
        public void PanDisplay_MouseWheel(object sender, MouseEventArgs e)
        {
            // slider scale control via mouse wheel

            double adj = 0;
            double range = 0;
            double settingAdj = 0;
            double newVal = 0;

            int left = 0;
            int right = 0;
            int top = 0;
            int bottom = 0;

            // Any exception, including one from the palette or conversion calls, is passed to
            // ProcessException, and the sliders are left as far as they got.
            try
            {
                // Under a Thermoscreen licence the wheel never changes the sliders.
                if (npLicense.pLicense.g_Thermoscreen)
                    return;

                // assign adj value as a percentage of the slider scale range
                if (e.Delta == 0)
                    return;

                // Only Control on its own gives the fine step, because the test is equality;
                // Control+Shift gets the normal 2% step.
                if (ModifierKeys == Keys.Control)
                    adj = 0.001;
                else
                    adj = 0.02;

                // Delta only gives the direction. A large delta from a fast wheel still moves the
                // slider by a single step.
                if (e.Delta < 0)
                    adj = -adj;

                // The range is read in metric units, so the step is in metric units as well,
                // matching the converted slider values below.
                range = nuPalette.uPalette.g_SliderScaleRangeMaxC - nuPalette.uPalette.g_SliderScaleRangeMinC;
                settingAdj = adj * range;

                // Sets a floor of 0.01 on the step so a narrow range still moves. For example, a
                // range of 5 with Control gives 0.005, which is raised to 0.01 with its sign kept.
                // A step of exactly zero (zero range) is left at zero.
                if (Math.Abs(settingAdj) < 0.01)
                {
                    if (settingAdj < 0)
                        settingAdj = -0.01;
                    else if (settingAdj > 0)
                        settingAdj = 0.01;
                }


                // Builds panDisplay's edges from its Left/Top position and size. Both edges are
                // inclusive in the test below.
                left = panDisplay.Left;
                right = panDisplay.Left + panDisplay.Width;
                top = panDisplay.Top;
                bottom = panDisplay.Top + panDisplay.Height;

                // Wheel events whose coordinates fall outside this rectangle change nothing.
                if (e.X >= left && e.X <= right && e.Y >= top && e.Y <= bottom)
                {
                    // hi slider ctrl:
                    if (e.Y - panDisplay.Top <= panDisplay.Height / 2)
                    {
                        // The displayed slider value is in current units, so it is converted to
                        // metric before the metric step is added.
                        newVal = nuUtility.uUtility.CurrUnitsToMetric_Temp(p_SliderScale.SliderHiVal) + settingAdj;

                        // The high slider moves only while it stays above the bottom of the scale
                        // range. A step that would reach or pass the minimum is ignored entirely
                        // rather than clamped.
                        if (newVal > nuPalette.uPalette.g_SliderScaleRangeMinC)
                        {
                            // When the sliders are linked, moveSliderTogether takes the new high
                            // value and moves the pair, so the separate assign/expand/redraw steps
                            // are skipped here.
                            if (nuPalette.uPalette.g_MoveTogether)
                                moveSliderTogether(newVal, nuPalette.uPalette.E_Slider.max, false);
                            else
                            {
                                // The low value is passed unchanged, converted to metric, so only
                                // the high end changes. The max flag says which end was requested.
                                nuPalette.uPalette.CheckAndAssignSliderMinMaxValues(nuUtility.uUtility.CurrUnitsToMetric_Temp(p_SliderScale.SliderLowVal), newVal, nuPalette.uPalette.E_Slider.max, false);

                                // Redraws the slider scale only when
                                // CheckAndExpandSliderScaleRange reports that the range grew. The
                                // range is converted back to current units for drawing.
                                if (nuPalette.uPalette.CheckAndExpandSliderScaleRange())
                                    IDrawSliderScale(nuUtility.uUtility.MetricToCurrUnits_Temp(nuPalette.uPalette.g_SliderScaleRangeMinC), nuUtility.uUtility.MetricToCurrUnits_Temp(nuPalette.uPalette.g_SliderScaleRangeMaxC));

                                // Slider positions are redrawn on every accepted move, whether or
                                // not the scale changed.
                                nuPalette.uPalette.DrawCurrentSliderPositions();
                            }
                        }
                    }
                    // lo slider ctrl:
                    else
                    {
                        // Same handling as the high slider, but starting from the low slider
                        // value.
                        newVal = nuUtility.uUtility.CurrUnitsToMetric_Temp(p_SliderScale.SliderLowVal) + settingAdj;

                        // The low slider must stay below the top of the scale range. A step that
                        // would reach or pass the maximum is dropped.
                        if (newVal < nuPalette.uPalette.g_SliderScaleRangeMaxC)
                        {
                            if (nuPalette.uPalette.g_MoveTogether)
                                moveSliderTogether(newVal, nuPalette.uPalette.E_Slider.min, false);
                            else
                            {
                                // Here the high value is kept and only the low end is replaced,
                                // with the min flag marking which end moved.
                                nuPalette.uPalette.CheckAndAssignSliderMinMaxValues(newVal, nuUtility.uUtility.CurrUnitsToMetric_Temp(p_SliderScale.SliderHiVal), nuPalette.uPalette.E_Slider.min, false);

                                if (nuPalette.uPalette.CheckAndExpandSliderScaleRange())
                                    IDrawSliderScale(nuUtility.uUtility.MetricToCurrUnits_Temp(nuPalette.uPalette.g_SliderScaleRangeMinC), nuUtility.uUtility.MetricToCurrUnits_Temp(nuPalette.uPalette.g_SliderScaleRangeMaxC));

                                nuPalette.uPalette.DrawCurrentSliderPositions();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Converts a display pixel to an image pixel, reads its 16-bit value from g_milFinalU16
        /// and shows the temperature and image coordinates in lblCursorTemp next to the pointer.
        /// When newMove_ is false the last stored pointer position is reused, so the label can be
        /// refreshed as video frames arrive without a mouse event.
        /// </summary>
        public void DisplaySpotCursorValue(int displayX_, int displayY_, bool newMove_)
        {
            // display pixel temp in label next to cursor during video update when pointer in panDisplay boundaries

            int newX = 0;
            int newY = 0;
            double x = 0;
            double y = 0;
            double zoomX = 0;
            double offsetX = 0;
            double offsetY = 0;
            string tempStr = "";
            double newTop = 0;
            double newLeft = 0;

            // A one-element buffer, because MbufGet2d below reads a single 1x1 pixel.
            ushort[] buffer = new ushort[1];

            try
            {
                // A fresh mouse position replaces the stored one only after it is found to lie
                // inside the image (see p_PrevX below).
                if (newMove_)
                {
                    newX = displayX_;
                    newY = displayY_;
                }
                else
                {
                    newX = p_PrevX;
                    newY = p_PrevY;
                }

                // calc mil display coordinates (zoom factor, window offset x, window offset y):
                MIL.MdispInquire(nuDisplay.uDisplay.g_milDisplay, 6605L, ref zoomX);
                // The zoom is read once and used for both axes, so the display is assumed to zoom
                // x and y equally.
                MIL.MdispInquire(nuDisplay.uDisplay.g_milDisplay, 6603L, ref offsetX);
                MIL.MdispInquire(nuDisplay.uDisplay.g_milDisplay, 6604L, ref offsetY);

                // Display-to-image mapping: divide by zoom, then add the window offset. Example:
                // zoom 2 and offsets (10,10) map display (100,50) to image (60,35).
                x = (double)newX / zoomX + offsetX;
                y = (double)newY / zoomX + offsetY;

                // Pointers over the display but outside the image leave the label's text and
                // position as they were, and the stored previous position is not updated.
                if (x >= 0 && x < nuCal.uCal.g_ImageSizeX && y >= 0 && y < nuCal.uCal.g_ImageSizeY)
                {
                    buffer = new ushort[1];
                    // The fractional image coordinate is truncated by the long cast, so
                    // (60.7,35.2) reads pixel (60,35), the same pair shown in the label.
                    MIL.MbufGet2d(nuImage.uImage.g_milFinalU16, (long)x, (long)y, 1, 1, buffer);

                    // display cursor value:
                    if (nuCal.uCal.g_RawDataDisplayOn)
                    {
                        // Raw mode shows the stored value divided by the resolution, with no zero
                        // offset and no unit conversion.
                        tempStr = string.Format(npUserPref.pUserPref.g_TempResString, (double)buffer[0] / nuCal.uCal.g_16BitResolution);
                    }
                    else
                    {
                        // Calibrated mode subtracts the zero count before scaling, then converts
                        // to current units. For example, with a zero of 1000 and a resolution of
                        // 100, a pixel of 3500 gives 25.0 metric.
                        tempStr = string.Format(npUserPref.pUserPref.g_TempResString, nuUtility.uUtility.MetricToCurrUnits_Temp((double)(buffer[0] - nuCal.uCal.g_16Bit0) / nuCal.uCal.g_16BitResolution));
                    }

               
                    // Appends the truncated image coordinates, so the label reads like "25.0
                    // (60,35)" depending on the format string.
                    lblCursorTemp.Text = tempStr + " (" + Math.Truncate(x).ToString() + "," + Math.Truncate(y).ToString() + ")";

                    // Offsets the label by half the cursor size below and right of the pointer so
                    // the cursor does not cover it. Pointer coordinates are relative to
                    // panDisplay, so the panel's Top/Left are added to place the label in the
                    // form.
                    newTop = panDisplay.Top + newY + Cursor.Size.Height / 2;
                    newLeft = panDisplay.Left + newX + Cursor.Size.Width / 2;

                    lblCursorTemp.Top = Convert.ToInt32(newTop);
                    lblCursorTemp.Left = Convert.ToInt32(newLeft);

                    // update previous position:
                    p_PrevX = newX;
                    // Stored only on a successful read, so later calls with newMove_ false keep
                    // using the last pointer position that was inside the image.
                    p_PrevY = newY;
                }
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex, true);
            }
        }

        #region REGIONS

        // create regions

        private void btnRegColorBlack_Click(object sender, EventArgs e)
        {
            // Each of these toggle buttons passes the negation of the current flag to its SetIni_
            // setter, so a click flips the setting.
            nuGraphics.uGraphics.SetIni_RegColorBlack(!(nuGraphics.uGraphics.g_RegColorBlack), true);
        }

        private void btnRegSettings_Click(object sender, EventArgs e)
        {
            // Toolbar buttons share behaviour with their menu items by calling the menu handler
            // directly with null sender and args.
            mnuRegSettings_Click(null, null);
        }

        private void btnRegInfo_Click(object sender, EventArgs e)
        {
            mnuRegInfo_Click(null, null);
        }

        // click events
        private void btnShowScaleLegend_Click(object sender, EventArgs e)
        {
            nuGraphics.uGraphics.SetIni_ShowScaleLegend(!(nuGraphics.uGraphics.g_ShowScaleLegend), true);
        }

        private void btnShowCenter_Click(object sender, EventArgs e)
        {
            nuGraphics.uGraphics.SetIni_ShowCenter(!(nuGraphics.uGraphics.g_ShowCenter), true);
        }

        private void btnMeasure_Click(object sender, EventArgs e)
        {
            mnuMeasure_Click(null, null);
        }

        private void btnShowRegStats_Click(object sender, EventArgs e)
        {
            nuGraphics.uGraphics.SetIni_ShowRegStats(!(nuGraphics.uGraphics.g_ShowRegStats), true);
        }

        private void btnLocateRegMax_Click(object sender, EventArgs e)
        {
            nuGraphics.uGraphics.SetIni_LocateRegMax(!(nuGraphics.uGraphics.g_LocateRegMax), true);
        }

        private void btnOpenRegions_Click(object sender, EventArgs e)
        {
            mnuOpenRegions_Click(null, null);
        }

        private void btnSaveRegions_Click(object sender, EventArgs e)
        {
            mnuSaveRegions_Click(null, null);
        }

        /// <summary>
        /// The four move buttons act on MouseDown rather than Click. Each checks moveRegCanceled,
        /// moves the selected region with direction code 0 (up), 1 (down), 2 (left) or 3 (right),
        /// then switches the display tool back to the pointer.
        /// </summary>
        private void btnMoveRegUp_MouseDown(object sender, EventArgs e)
        {
            if (moveRegCanceled())
                return;

            nuGraphics.uGraphics.MoveRegion(0);
            nuDisplay.uDisplay.Set_DisplayTool(nuDisplay.uDisplay.E_SelectedTool.pointer);
        }

        private void btnMoveRegDown_MouseDown(object sender, EventArgs e)
        {
            if (moveRegCanceled())
                return;

            nuGraphics.uGraphics.MoveRegion(1);
            nuDisplay.uDisplay.Set_DisplayTool(nuDisplay.uDisplay.E_SelectedTool.pointer);
        }

        private void btnMoveRegLeft_MouseDown(object sender, EventArgs e)
        {
            if (moveRegCanceled())
                return;

            nuGraphics.uGraphics.MoveRegion(2);
            nuDisplay.uDisplay.Set_DisplayTool(nuDisplay.uDisplay.E_SelectedTool.pointer);
        }

        private void btnMoveRegRight_MouseDown(object sender, EventArgs e)
        {
            if (moveRegCanceled())
                return;

            nuGraphics.uGraphics.MoveRegion(3);
            nuDisplay.uDisplay.Set_DisplayTool(nuDisplay.uDisplay.E_SelectedTool.pointer);
        }

        /// <summary>
        /// Returns true, after showing an info message, when there is nothing to move: no regions,
        /// or no region selected (index -1). The region-count check comes first, so with zero
        /// regions only that message is shown.
        /// </summary>
        private bool moveRegCanceled()
        {
            if (nuGraphics.uGraphics.g_NumRegions == 0)
            {
                nuUtility.uUtility.ShowInfoMessage("No regions exist.", "Move Region");
                return true;
            }

            if (nuGraphics.uGraphics.g_RegSelected == -1)
            {
                nuUtility.uUtility.ShowInfoMessage("No region has been selected.", "Move Region");
                return true;
            }

            return false;
        }

        /// <summary>
        /// Swaps the selected region one row up after three guards: regions exist, a region is
        /// selected (index 0 or more), and it is not already row 0. ShiftRegionPosition(true) does
        /// the move, and the tool is then reset to the pointer.
        /// </summary>
        private void btnShiftRowUp_Click(object sender, EventArgs e)
        {
            // move highlited row up one position

            if (nuGraphics.uGraphics.g_NumRegions == 0)
            {
                nuUtility.uUtility.ShowInfoMessage("No regions exist.", "Shift Region Up");
                return;
            }

            if (nuGraphics.uGraphics.g_RegSelected < 0)
            {
                nuUtility.uUtility.ShowInfoMessage("A region has not been selected.", "Shift Region Up");
                return;
            }

            if (nuGraphics.uGraphics.g_RegSelected == 0)
            {
                nuUtility.uUtility.ShowInfoMessage("The selected region is already at the top.", "Shift Region Up");
                return;
            }

            nuGraphics.uGraphics.ShiftRegionPosition(true);
            nuDisplay.uDisplay.Set_DisplayTool(nuDisplay.uDisplay.E_SelectedTool.pointer);
        }

        private void btnShiftRowDown_Click(object sender, EventArgs e)
        {
            // move highlited row down one position

            if (nuGraphics.uGraphics.g_NumRegions == 0)
            {
                nuUtility.uUtility.ShowInfoMessage("No regions exist.", "Shift Region Down");
                return;
            }

            if (nuGraphics.uGraphics.g_RegSelected < 0)
            {
                nuUtility.uUtility.ShowInfoMessage("A region has not been selected.", "Shift Region Down");
                return;
            }

            // The last valid row is g_NumRegions-1, so for example with 5 regions a selection at
            // index 4 cannot move down.
            if (nuGraphics.uGraphics.g_RegSelected >= nuGraphics.uGraphics.g_NumRegions - 1)
            {
                nuUtility.uUtility.ShowInfoMessage("The selected region is already at the bottom.", "Shift Region Down");
                return;
            }

            nuGraphics.uGraphics.ShiftRegionPosition(false);
            nuDisplay.uDisplay.Set_DisplayTool(nuDisplay.uDisplay.E_SelectedTool.pointer);
        }

        /// <summary>
        /// Both grid events go through dataGridSelect. A row selection change selects that region,
        /// and a column header click clears the selection.
        /// </summary>
        private void dgvDataGrid_SelectionChanged(object sender, EventArgs e)
        {
            dataGridSelect(false);
        }

        private void dgvDataGrid_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            dataGridSelect(true);
        }

        /// <summary>
        /// Double-clicking the grid opens the region settings form, except under a Thermoscreen
        /// licence.
        /// </summary>
        private void dgvDataGrid_DoubleClick(object sender, EventArgs e)
        {
            if (!npLicense.pLicense.g_Thermoscreen)
                npRegSettings.pRegSettings.Showform(uMain.VUi);
        }

        /// <summary>
        /// Delete removes the selected region when at least one region exists. With regions but no
        /// selection the user is prompted instead, and with no regions the key is ignored.
        /// </summary>
        private void dgvDataGrid_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Delete && nuGraphics.uGraphics.g_NumRegions > 0)
                {
                    if (nuGraphics.uGraphics.g_RegSelected > -1)
                        nuGraphics.uGraphics.DeleteRegion();
                    else
                        nuUtility.uUtility.ShowInfoMessage("Please select a region to delete.", "No Region Selected");
                }
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Routes keys pressed while the display panel has focus to the grid's key handler, so
        /// Delete also works over the image.
        /// </summary>
        private void panDisplay_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            dgvDataGrid_KeyDown(sender, new KeyEventArgs(e.KeyData));
        }

        /// <summary>
        /// Keeps the graphics region selection in step with the grid. Calling ClearSelection from
        /// inside the SelectionChanged handler fires that event again, but with no selected rows
        /// nothing happens, so the call does not recurse.
        /// </summary>
        private void dataGridSelect(bool header_)
        {
            // select/deselect row via data grid view

            bool refresh = false;

            try
            {
                // A header click always deselects and always triggers the histogram and line
                // profile refresh below.
                if (header_)
                {
                    // deselect:
                    if (dgvDataGrid.SelectedRows.Count > 0)
                        dgvDataGrid.ClearSelection();

                    nuGraphics.uGraphics.SelectRegion(-1, true);
                    refresh = true;
                }
                else
                {
                    // select:
                    if (dgvDataGrid.SelectedRows.Count > 0)
                    {
                        // The grid can hold rows beyond the current region count. Picking such a
                        // row clears the grid selection and deselects any region.
                        if (dgvDataGrid.SelectedRows[0].Index < nuGraphics.uGraphics.g_NumRegions)
                        {
                            // SelectRegion is skipped if the row is already the selected region,
                            // though the refresh below still runs.
                            if (nuGraphics.uGraphics.g_RegSelected != Convert.ToInt32(dgvDataGrid.SelectedRows[0].Index))
                                nuGraphics.uGraphics.SelectRegion(Convert.ToInt32(dgvDataGrid.SelectedRows[0].Index), true);
                        }
                        else
                        {
                            dgvDataGrid.ClearSelection();
                            nuGraphics.uGraphics.SelectRegion(-1, true);
                        }

                        refresh = true;
                    }
                }

                // The histogram and line profile forms are recalculated only if loaded, because
                // they depend on the selected region.
                if (refresh)
                {
                    if (npHisto.pHisto.g_FLoaded)
                        npHisto.pHisto.g_Form.CalcAndGraphHistogram();

                    if (npLineProf.pLineProf.g_FLoaded)
                        npLineProf.pLineProf.g_Form.CalcAndGraphLineProfile();
                }
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Resets the cell colours of every region row, 0 to g_NumRegions-1. Rows beyond the region
        /// count are not touched.
        /// </summary>
        public void ClearAllRowBackgroundColors()
        {
            // change background back to default so that row stands out as being different

            int i = 0;

            try
            {
                for (i = 0; i < nuGraphics.uGraphics.g_NumRegions; i++)
                    ClearRowBackgroundColors(i);
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Sets every cell in row region_ to the colour of column 0's header selection background,
        /// for both normal and selected states. A cleared row therefore looks the same whether or
        /// not it is selected, and a pass/fail colour set by colorCell is removed. An out-of-range
        /// row index is caught and reported.
        /// </summary>
        public void ClearRowBackgroundColors(int region_)
        {
            // change background back to default so that row stands out as being different

            int i = 0;
            Color col;

            col = new Color();

            try
            {
                // Read once before the loop so every cell in the row gets the same colour.
                col = dgvDataGrid.Columns[0].HeaderCell.Style.SelectionBackColor;

                for (i = 0; i <= dgvDataGrid.Columns.Count - 1; i++)
                {
                    dgvDataGrid.Rows[region_].Cells[i].Style.BackColor = col;
                    dgvDataGrid.Rows[region_].Cells[i].Style.SelectionBackColor = col;
                }
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Blanks the text of every cell in each region row by calling ClearTextRow for rows 0 to
        /// g_NumRegions-1.
        /// </summary>
        public void ClearAllTextRows()
        {
            int i = 0;

            try
            {
                for (i = 0; i < nuGraphics.uGraphics.g_NumRegions; i++)
                    ClearTextRow(i);
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Sets every cell in row reg_ to an empty string rather than null, across all columns.
        /// </summary>
        public void ClearTextRow(int reg_)
        {
            // clears text for all cells in row_

            int i = 0;

            try
            {
                for (i = 0; i < dgvDataGrid.Columns.Count; i++)
                    dgvDataGrid.Rows[reg_].Cells[i].Value = "";
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Writes the configured settings into each region row. It uses the same column layout as
        /// DisplayTestSettings, which is distinct from the statistics columns that displayTestStats
        /// fills.
        /// </summary>
        public void DisplayAllTestSettings()
        {
            int i = 0;

            try
            {
                for (i = 0; i < nuGraphics.uGraphics.g_NumRegions; i++)
                    DisplayTestSettings(i);
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Fills the settings columns of one row from the pRegSettings arrays at the same index.
        /// </summary>
        public void DisplayTestSettings(int region_)
        {
            // setup form data grid for new data

            try
            {
                // Column 0 shows a 1-based region number, so region 0 is listed as "1".
                dgvDataGrid.Rows[region_].Cells[0].Value = (region_ + 1).ToString();                            // region num
                dgvDataGrid.Rows[region_].Cells[1].Value = npRegSettings.pRegSettings.g_Name[region_];          // region name

                // Thermoscreen rows show only number and name. The limit and emissivity columns
                // are written only for other licences.
                if (!npLicense.pLicense.g_Thermoscreen)
                {
                    // In subtract mode the subtract-mode limits are shown with the delta
                    // conversion. Otherwise the absolute limits use the no-subtract conversion.
                    // Both use one decimal place, so 37.25 shows as "37.3".
                    if (nuImage.uImage.g_SubMode == nuImage.uImage.E_SubtractMode.on)
                    {
                        dgvDataGrid.Rows[region_].Cells[2].Value = string.Format("{0:0.0}", nuUtility.uUtility.MetricToCurrUnits_TempDelta(npRegSettings.pRegSettings.g_HighLimSubC[region_]));                      // region high limit
                        dgvDataGrid.Rows[region_].Cells[3].Value = string.Format("{0:0.0}", nuUtility.uUtility.MetricToCurrUnits_TempDelta(npRegSettings.pRegSettings.g_LowLimSubC[region_]));                      // region low limit
                    }
                    else
                    {
                        dgvDataGrid.Rows[region_].Cells[2].Value = string.Format("{0:0.0}", nuUtility.uUtility.MetricToCurrUnits_TempNoSub(npRegSettings.pRegSettings.g_HighLimAbsC[region_]));                      // region high limit
                        dgvDataGrid.Rows[region_].Cells[3].Value = string.Format("{0:0.0}", nuUtility.uUtility.MetricToCurrUnits_TempNoSub(npRegSettings.pRegSettings.g_LowLimAbsC[region_]));                      // region low limit
                    }

                    // Emissivity is shown with two decimal places, for example 0.95 as "0.95".
                    dgvDataGrid.Rows[region_].Cells[4].Value = string.Format("{0:0.00}", npRegSettings.pRegSettings.g_Emissivity[region_]);                                                        // emissivity
                }

            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Sets p_RegDataUpdatePts, the number of frames between grid statistic updates: frame rate
        /// times the chosen period, rounded. Example at 30 frames/s: once per second gives 30, ten
        /// per second gives 3, and max gives 30*(1/30) = 1.
        /// </summary>
        private void calcUpdatePoints()
        {
            double pts = 0;
            // Photon emission frames come at the photon emission camera's own rate.
            double rate = nuImage.uImage.g_CaptureType == nuImage.uImage.E_CaptureType.pem ? npPemGeni.pPemGeni.g_AcqFrameRate : nuCal.uCal.g_FrameRate;

            try
            {
                // When not capturing, every call updates the grid, so the statistics of a still
                // image are never skipped.
                if (nuImage.uImage.g_Capturing)
                {
                    switch (npUserPref.pUserPref.g_RegDataUpdateRate)
                    {
                        case nuUtility.uUtility.E_UpdateRate.onePerSec:
                            pts = 1;
                            break;
                        case nuUtility.uUtility.E_UpdateRate.tenPerSec:
                            pts = 0.1;
                            break;
                        case nuUtility.uUtility.E_UpdateRate.max:
                            // At max rate the product is rate*(1/rate), which is about 1, so every
                            // frame updates.
                            pts = 1 / rate;
                            break;
                    }

                    // Convert.ToInt32 rounds to the nearest integer, with halves going to the even
                    // integer. For example, 9 frames/s at ten per second gives 0.9, which rounds
                    // to 1.
                    p_RegDataUpdatePts = Convert.ToInt32(rate * pts);

                    // Slow rates can round to 0, for example 4 frames/s at ten per second gives
                    // 0.4. The floor of 1 keeps the counter in DisplayAllTestStats valid.
                    if (p_RegDataUpdatePts < 1)
                        p_RegDataUpdatePts = 1;
                }
                else
                {
                    // An update-rate value matching no case leaves pts at 0. While capturing, the
                    // rounding and floor then give 1.
                    p_RegDataUpdatePts = 1;
                }
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Called repeatedly, and updates the statistics columns only on every
        /// p_RegDataUpdatePts-th call. The point count is recomputed on each call, so changes to
        /// the rate preference or capture state apply at once.
        /// </summary>
        public void DisplayAllTestStats()
        {
            int i = 0;

            try
            {
                // Must run before the counter check so the threshold reflects the current rate.
                calcUpdatePoints();

                // only update data per update rate:

                if (p_RegDataUpdateIndex >= p_RegDataUpdatePts - 1)
                    p_RegDataUpdateIndex = 0;
                else
                {
                    // Counting calls: with 3 points, index 0 becomes 1 and returns, 1 becomes 2
                    // and returns, and at 2 it resets to 0 and updates. That gives one update per
                    // three calls, and with 1 point every call updates.
                    p_RegDataUpdateIndex = p_RegDataUpdateIndex + 1;
                    return;
                }

                // Each region row 0 to g_NumRegions-1 gets its area and max/min/mean written.
                for (i = 0; i < nuGraphics.uGraphics.g_NumRegions; i++)
                    displayTestStats(i);
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Writes pixel area and max/min/mean temperature for one region. Temperatures are
        /// converted from the metric arrays to current units and formatted with the user's
        /// resolution string. The area uses thousands grouping, so 12345 shows as "12,345" with the
        /// current culture's separator.
        /// </summary>
        private void displayTestStats(int region_)
        {
            // data grid update

            // thermoscreen format is: area, max temp, min temp, avg temp
            // custom format is: area, emiss, max temp, min temp, avg temp, high lim exceed, low lim exceed, status, comments

            try
            {
                // Thermoscreen writes columns 1 to 4. These overwrite the name column that
                // DisplayTestSettings filled, because that layout has no settings columns.
                if (npLicense.pLicense.g_Thermoscreen)
                {
                    dgvDataGrid.Rows[region_].Cells[1].Value = string.Format("{0:#,##0}", nuGraphics.uGraphics.g_RegPixelArea[region_]);                        // area

                    dgvDataGrid.Rows[region_].Cells[2].Value = string.Format(npUserPref.pUserPref.g_TempResString, nuUtility.uUtility.MetricToCurrUnits_Temp(npRegSettings.pRegSettings.g_MaxC[region_]));                      // max temp

                    dgvDataGrid.Rows[region_].Cells[3].Value = string.Format(npUserPref.pUserPref.g_TempResString, nuUtility.uUtility.MetricToCurrUnits_Temp(npRegSettings.pRegSettings.g_MinC[region_]));                      // min temp

                    dgvDataGrid.Rows[region_].Cells[4].Value = string.Format(npUserPref.pUserPref.g_TempResString, nuUtility.uUtility.MetricToCurrUnits_Temp(npRegSettings.pRegSettings.g_MeanC[region_]));                      // mean temp
                }
                else
                {
                    // The custom layout places statistics after the settings columns, so max, min
                    // and mean land in columns 6, 7 and 8, the cells that ColorTestResult colours.
                    dgvDataGrid.Rows[region_].Cells[5].Value = string.Format("{0:#,##0}", nuGraphics.uGraphics.g_RegPixelArea[region_]);                        // area

                    dgvDataGrid.Rows[region_].Cells[6].Value = string.Format(npUserPref.pUserPref.g_TempResString, nuUtility.uUtility.MetricToCurrUnits_Temp(npRegSettings.pRegSettings.g_MaxC[region_]));                      // max temp

                    dgvDataGrid.Rows[region_].Cells[7].Value = string.Format(npUserPref.pUserPref.g_TempResString, nuUtility.uUtility.MetricToCurrUnits_Temp(npRegSettings.pRegSettings.g_MinC[region_]));                      // min temp

                    dgvDataGrid.Rows[region_].Cells[8].Value = string.Format(npUserPref.pUserPref.g_TempResString, nuUtility.uUtility.MetricToCurrUnits_Temp(npRegSettings.pRegSettings.g_MeanC[region_]));                      // mean temp
                }
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Applies pass/fail colouring to every region row, 0 to g_NumRegions-1, one row at a time.
        /// </summary>
        public void ColorAllTestResults()
        {
            // indicate if region test result is passes or fails

            int i = 0;

            try
            {
                for (i = 0; i < nuGraphics.uGraphics.g_NumRegions; i++)
                    ColorTestResult(i);
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Colours the statistic cells tested for one region: red on failure, green otherwise.
        /// Column 6 is max, 7 is min and 8 is mean.
        /// </summary>
        public void ColorTestResult(int region_)
        {
            // indicate if region test result is passes or fails

            try
            {
                // With no test configured, the cells keep whatever colour they already have.
                // Nothing is reset here, so ClearRowBackgroundColors is what restores defaults.
                if (npRegSettings.pRegSettings.g_TestStat[region_] != npRegSettings.pRegSettings.E_Stat.none)
                {
                    // For single-statistic tests, any result other than pass counts as a failure
                    // and turns the cell red.
                    if (npRegSettings.pRegSettings.g_TestStat[region_] == npRegSettings.pRegSettings.E_Stat.max)
                    {
                        if (npRegSettings.pRegSettings.g_TestResult[region_] != npRegSettings.pRegSettings.E_StatResult.pass)
                            colorCell(region_, 6, Color.FromArgb(255, 0, 0));
                        else
                            colorCell(region_, 6, Color.FromArgb(0, 196, 0));
                    }
                    else if (npRegSettings.pRegSettings.g_TestStat[region_] == npRegSettings.pRegSettings.E_Stat.min)
                    {
                        if (npRegSettings.pRegSettings.g_TestResult[region_] != npRegSettings.pRegSettings.E_StatResult.pass)
                            colorCell(region_, 7, Color.FromArgb(255, 0, 0));
                        else
                            colorCell(region_, 7, Color.FromArgb(0, 196, 0));
                    }
                    else if (npRegSettings.pRegSettings.g_TestStat[region_] == npRegSettings.pRegSettings.E_Stat.mean)
                    {
                        if (npRegSettings.pRegSettings.g_TestResult[region_] != npRegSettings.pRegSettings.E_StatResult.pass)
                            colorCell(region_, 8, Color.FromArgb(255, 0, 0));
                        else
                            colorCell(region_, 8, Color.FromArgb(0, 196, 0));
                    }
                    else if (npRegSettings.pRegSettings.g_TestStat[region_] == npRegSettings.pRegSettings.E_Stat.maxAndMin)
                    {
                        // For a combined max-and-min test the result names which limit was broken.
                        // High turns max red, low turns min red, and both turn both cells red.
                        if (npRegSettings.pRegSettings.g_TestResult[region_] == npRegSettings.pRegSettings.E_StatResult.highLimit)
                        {
                            colorCell(region_, 6, Color.FromArgb(255, 0, 0));
                            colorCell(region_, 7, Color.FromArgb(0, 196, 0));
                        }
                        else if (npRegSettings.pRegSettings.g_TestResult[region_] == npRegSettings.pRegSettings.E_StatResult.lowLimit)
                        {
                            colorCell(region_, 6, Color.FromArgb(0, 196, 0));
                            colorCell(region_, 7, Color.FromArgb(255, 0, 0));
                        }
                        else if (npRegSettings.pRegSettings.g_TestResult[region_] == npRegSettings.pRegSettings.E_StatResult.highAndLowLimits)
                        {
                            colorCell(region_, 6, Color.FromArgb(255, 0, 0));
                            colorCell(region_, 7, Color.FromArgb(255, 0, 0));
                        }
                        else
                        {
                            // Any other result, including pass, marks both cells green.
                            colorCell(region_, 6, Color.FromArgb(0, 196, 0));
                            colorCell(region_, 7, Color.FromArgb(0, 196, 0));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Sets both the normal and selected background of one cell, so the pass/fail colour stays
        /// visible when the row is selected.
        /// </summary>
        private void colorCell(int region_, int col_, Color color_)
        {
            try
            {
                // FromArgb(255,0,0) has the same ARGB value as Color.Red, so red cells from
                // ColorTestResult pass the alarm test below and green never does. A result that
                // turns two cells red sounds the alert twice.
                dgvDataGrid.Rows[region_].Cells[col_].Style.BackColor = color_;
                dgvDataGrid.Rows[region_].Cells[col_].Style.SelectionBackColor = color_;

                // play sound if failed
                if (color_.ToArgb() == Color.Red.ToArgb() && npUserPref.pUserPref.g_Alarm != npUserPref.pUserPref.E_Alarm.none)
                    nuUtility.uUtility.PlayAlertSound(npUserPref.pUserPref.g_Alarm);
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Scrolls dgv_ as little as needed to bring the first selected row fully into view. With
        /// no selection nothing happens. This method does not catch exceptions, so an invalid
        /// scroll index reaches the caller.
        /// </summary>
        public void ScrollDataGridViewToShowSelectedRow(DataGridView dgv_)
        {
            // force scroll selected row into view

            int row = 0;

            if (dgv_.SelectedRows.Count > 0)
            {
                row = dgv_.SelectedRows[0].Index;

                // A row above the view becomes the first displayed row.
                if (row < dgv_.FirstDisplayedScrollingRowIndex)
                {
                    dgv_.FirstDisplayedScrollingRowIndex = row;
                    return;
                }

                // DisplayedRowCount(false) counts only fully visible rows. Example: rows 10 to 14
                // shown (5 rows) and row 17 selected gives first row 17-5+1 = 13, so rows 13 to 17
                // are shown with 17 at the bottom.
                if (row >= dgv_.FirstDisplayedScrollingRowIndex + dgv_.DisplayedRowCount(false))
                    dgv_.FirstDisplayedScrollingRowIndex = row - dgv_.DisplayedRowCount(false) + 1;
            }
        }

        #endregion

        #region MAIN MENU

        private void mnuExportThermal_Click(object sender, EventArgs e)
        {
            nuImage.uImage.ShowExportImageDialog(false);
        }

        /// <summary>
        /// The visual image actions need the visual form to be loaded. Otherwise the user is told
        /// the visual image is not displayed and nothing is exported or printed.
        /// </summary>
        private void mnuExportVisual_Click(object sender, EventArgs e)
        {
            if (npVidUi.pVidUi.g_FLoaded == false)
            {
                nuUtility.uUtility.ShowInfoMessage("The visual image is not displayed.", "Export Visual Image");
                return;
            }

            // call vidUi form:
            npVidUi.pVidUi.g_Form.ShowExportDialog();
        }

        private void mnuPrintThermal_Click(object sender, EventArgs e)
        {
            nuImage.uImage.ShowPrintImageDialog(true);
        }

        private void mnuPrintVisual_Click(object sender, EventArgs e)
        {
            if (npVidUi.pVidUi.g_FLoaded == false)
            {
                nuUtility.uUtility.ShowInfoMessage("The visual image is not displayed.", "Export Visual Image");
                return;
            }

            // call vidui form:
            npVidUi.pVidUi.g_Form.ShowPrintImageDialog(true);
        }

        private void mnuExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion

        #region INVOKE

        /// <summary>
        /// These invoke helpers fire a button or menu handler only while its control is enabled, so
        /// an action the UI has disabled cannot be triggered from code. Handlers receive null
        /// sender and args.
        /// </summary>
        public void IThermalCapture()
        {
            if (btnThermalCapture.Enabled)
                btnThermalCapture_Click(null, null);
        }

        public void IImageAvgEnable()
        {
            if (btnImageAvgEnable.Enabled)
                btnImageAvgEnable_Click(null, null);
        }

        public void ILargeImageSize()
        {
            if (mnuLargeImageSize.Enabled)
                mnuLargeImageSize_Click(null, null);
        }

        public void IImageOpen()
        {
            if (mnuOpenImage.Enabled)
                mnuOpenImage_Click(null, null);
        }

        public void IImageSave()
        {
            if (mnuSaveImage.Enabled)
                mnuSaveImage_Click(null, null);
        }

        public void ISequenceRecord()
        {
            if (btnSeqRecord.Enabled)
                btnSeqRecord_Click(null, null);
        }

        public void IRegPointer()
        {
            if (btnPointer.Enabled)
                btnPointer_Click(null, null);
        }

        public void IColPalAuto()
        {
            if (btnSliderAuto.Enabled)
                btnSliderAuto_Click(null, null);
        }

        /// <summary>
        /// Sets the palette scale range and redraws it into picPaletteScale. IRedrawPaletteScale
        /// repeats only the draw, with the same arguments, and keeps the last range.
        /// </summary>
        public void IDrawPaletteScale(double scaleMin_, double scaleMax_)
        {
            p_PaletteScale.SetRange(scaleMin_, scaleMax_);
            p_PaletteScale.DrawScale(picPaletteScale, 2, true, 9, false);
        }

        public void IRedrawPaletteScale()
        {
            p_PaletteScale.DrawScale(picPaletteScale, 2, true, 9, false);
        }

        /// <summary>
        /// Sets the slider scale range in current units and redraws picSliderScale. The wheel
        /// handler calls this after converting the expanded metric range back to current units.
        /// </summary>
        public void IDrawSliderScale(double scaleMin_, double scaleMax_)
        {
            p_SliderScale.SetRange(scaleMin_, scaleMax_);
            p_SliderScale.DrawScale(picSliderScale, 2, true, 4, true);
        }

        #endregion
    }
}
