using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Matrox.MatroxImagingLibrary;
using Ixromex.nclsScale;
using Ixromex.npException;
using Ixromex.npLitPhase;
using Ixromex.npMsgBox;
using Ixromex.npUserPref;
using Ixromex.nuCal;
using Ixromex.nuExport;
using Ixromex.nuPalette;
using Ixromex.nuUtility;

namespace Ixromex.nvLitPhase
{
    internal partial class vLitPhase : Form
    {
        #region Private Subroutines

        private void panMouseDown(Point displayPt_)
        {
            int x; // Display x position converted to row as image pixel.
            int y; // Display y position converted to column as image pixel.

            try
            {
                // The flipped x and y are computed here but only the raw display point is stored
                // below, so panning works entirely in display coordinates.
                x = displayPt_.X;
                y = displayPt_.Y;

                // When raw data is displayed the image is neither flipped nor rotated.

                if (!uCal.g_RawDataDisplayOn)
                {
                    if (pUserPref.g_FlipImage_Horiz)
                        x = uCal.g_ImageSizeX - 1 - x;

                    if (pUserPref.g_FlipImage_Vert)
                        y = uCal.g_ImageSizeY - 1 - y;
                }

                // This is the reference point for the first move event; panMouseMove needs it set
                // before any drag delta can be measured.
                p_PanPrevious = displayPt_; // In display coordinates.
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        private void panMouseMove(Point displayPt_)
        {
            double temp1;
            double dx;
            double dxRel;
            double dyRel;
            double xZoomCenter = 0;
            double yZoomCenter = 0;
            double zoom = 0;

            try
            {
                // Get current zoom and panning.

                MIL.MdispInquire(pLitPhase.g_milDisplay, 6605L, ref zoom); // zoom factor x
                MIL.MdispInquire(pLitPhase.g_milDisplay, 6603L, ref xZoomCenter); // pan x
                MIL.MdispInquire(pLitPhase.g_milDisplay, 6604L, ref yZoomCenter); // pan y

                dx = displayPt_.X - p_PanPrevious.X;
                temp1 = displayPt_.Y - p_PanPrevious.Y;
                // Pan deltas come in display pixels; dividing by the zoom factor turns them into
                // image pixels, because the pan centre is kept in image coordinates. Example: a 20
                // pixel drag at zoom 4 moves the centre by 5 image pixels. A zoom of zero would
                // give infinite deltas.
                dxRel = dx / zoom;
                dyRel = temp1 / zoom;

                // Calculate new zoom center (new panning), which is the current zoom center minus delta x and y.

                xZoomCenter = xZoomCenter - dxRel;
                yZoomCenter = yZoomCenter - dyRel;
                PanDisplay(xZoomCenter, yZoomCenter);

                // Storing the current point makes each move event apply only the delta since the
                // previous event; without it the pan would accumulate and accelerate.
                p_PanPrevious = displayPt_; // In display coordinates.
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        private void nudSliderMax_MouseWheel(Object sender, MouseEventArgs e)
        {
            try
            {
                // Moving wheel backwards (toward the operator) will decrease the value; forward will increase.

                if (e.Delta < 0) // e.Delta is negative if backwards
                {
                    // The step is taken only when a full increment fits, because assigning a
                    // NumericUpDown value outside Minimum..Maximum throws. Near the limit the
                    // wheel does nothing rather than clamping.
                    if (nudSliderMax.Value >= nudSliderMax.Minimum + nudSliderMax.Increment)
                        nudSliderMax.Value = nudSliderMax.Value - nudSliderMax.Increment;
                }
                else if (e.Delta > 0) // e.g., 120, if forwards
                {
                    if (nudSliderMax.Value <= nudSliderMax.Maximum - nudSliderMax.Increment)
                        nudSliderMax.Value = nudSliderMax.Value + nudSliderMax.Increment;
                }

                // Disable passing wheel event to scroll bar.
                ((HandledMouseEventArgs)e).Handled = true;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        private void nudSliderMax_ValueChanged(System.Object sender, System.EventArgs e)
        {
            double tMax;

            try
            {
                // Set while code writes the control through the I-prefixed setters below, so
                // programmatic updates do not feed back into the slider logic and redraw twice.
                if (p_nudValueChangedByCode)
                    return;

                tMax = (double)nudSliderMax.Value;
                // The new maximum is paired with the stored minimum so that only the max side
                // changes.
                pLitPhase.CheckAndAssignSliderMinMaxValues(pLitPhase.g_SliderMinDeg, tMax, uPalette.E_Slider.max, true);

                // Because the following subroutine also draws the slider positions, DrawLitPhaseCurrentSliderPositions
                // need not be called if the subroutine returns TRUE. The subroutine expands the scale, but it does not draw the lines.

                if (pLitPhase.CheckAndExpandSliderScaleRange())
                    IDrawSliderScale(pLitPhase.g_SliderScaleRangeMinDeg, pLitPhase.g_SliderScaleRangeMaxDeg);

                // Draw the slider lines.

                pLitPhase.DrawCurrentSliderPositions();
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        private void nudSliderMin_MouseWheel(Object sender, MouseEventArgs e)
        {
            try
            {
                // Moving wheel backwards (toward the operator) will decrease the value; forward will increase.

                if (e.Delta < 0) // e.Delta is negative if backwards
                {
                    // Same limit rule as the max box: a step that would pass Minimum or Maximum is
                    // skipped instead of being clamped.
                    if (nudSliderMin.Value >= nudSliderMin.Minimum + nudSliderMin.Increment)
                        nudSliderMin.Value = nudSliderMin.Value - nudSliderMin.Increment;
                }
                else if (e.Delta > 0)// e.g., 120, if forwards
                {
                    if (nudSliderMin.Value <= nudSliderMin.Maximum - nudSliderMin.Increment)
                        nudSliderMin.Value = nudSliderMin.Value + nudSliderMin.Increment;
                }

                // Disable passing wheel event to scroll bar.
                ((HandledMouseEventArgs)e).Handled = true;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        private void nudSliderMin_ValueChanged(System.Object sender, System.EventArgs e)
        {
            double tMax;

            try
            {
                if (p_nudValueChangedByCode)
                    return;

                // The minimum is paired with the stored maximum, so only the min side changes.
                tMax = pLitPhase.g_SliderMaxDeg;
                pLitPhase.CheckAndAssignSliderMinMaxValues((double)nudSliderMin.Value, tMax, uPalette.E_Slider.min, true);

                // Because the following subroutine also draws the slider positions, DrawLitPhaseCurrentSliderPositions
                // need not be called if the subroutine returns TRUE. The subroutine expands the scale, but it does not draw the lines.

                if (pLitPhase.CheckAndExpandSliderScaleRange())
                    IDrawSliderScale(pLitPhase.g_SliderScaleRangeMinDeg, pLitPhase.g_SliderScaleRangeMaxDeg);

                // Draw the slider lines.

                pLitPhase.DrawCurrentSliderPositions();
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }



        // --------------------------------------------------------
        // Controls within the color adjustment panel are events.
        // --------------------------------------------------------

        private void btnSliderAuto_Click(System.Object sender, System.EventArgs e)
        {
            pLitPhase.AutoScale();
        }

        private void chkAutoScaleEach_Click(Object sender, System.EventArgs e)
        {
            // The setting is toggled from the stored value, not from the checkbox state, so the
            // checkbox and the stored value must stay in step.
            pLitPhase.SetIni_AutoScaleEach(!pLitPhase.g_AutoScaleEach);
        }

        private void chkScalePalToRegion_Click(Object sender, System.EventArgs e)
        {
            pLitPhase.SetIni_ScalePalToRegion(!pLitPhase.g_AutoScaleToRegion);
        }

        private void btnSliderFineAdjust_Click(System.Object sender, System.EventArgs e)
        {
            pLitPhase.ZoomInSliderRange();

            // Redraw the scale.

            IDrawSliderScale(pLitPhase.g_SliderScaleRangeMinDeg, pLitPhase.g_SliderScaleRangeMaxDeg);

            // Mark the current max and min values on the scale.

            IMoveSliderHiValue(p_SliderScale.SliderHiVal);
            // Both markers are moved after the scale is redrawn, because their positions are
            // computed against the new range.
            IMoveSliderLowValue(p_SliderScale.SliderLowVal);
        }

        private void btnSliderCourseAdjust_Click(System.Object sender, System.EventArgs e)
        {
            pLitPhase.ZoomOutSliderRange();

            // Redraw the scale.

            IDrawSliderScale(pLitPhase.g_SliderScaleRangeMinDeg, pLitPhase.g_SliderScaleRangeMaxDeg);

            // Mark the current max and min values on the scale.

            IMoveSliderHiValue(p_SliderScale.SliderHiVal);
            IMoveSliderLowValue(p_SliderScale.SliderLowVal);
        }

        private void btnRestoreSliderDefaults_Click(System.Object sender, System.EventArgs e)
        {
            // Both default limits are applied together. The scale is redrawn from the default
            // values instead of the expanded range globals.
            pLitPhase.CheckAndAssignSliderMinMaxValues(pLitPhase.g_DefaultSliderMinDeg, pLitPhase.g_DefaultSliderMaxDeg, uPalette.E_Slider.max, false);

            // Because the following subroutine also draws the slider positions, DrawLitPhaseCurrentSliderPositions
            // need not be called if the subroutine returns TRUE. The subroutine expands the scale, but it does not draw the lines.

            if (pLitPhase.CheckAndExpandSliderScaleRange())
                IDrawSliderScale(pLitPhase.g_DefaultSliderMinDeg, pLitPhase.g_DefaultSliderMaxDeg);

            // Draw the slider lines.

            pLitPhase.DrawCurrentSliderPositions();
        }

        private void btnSetSliderDefaults_Click(System.Object sender, System.EventArgs e)
        {
            // A return value of 0 is taken as confirmation; any other result leaves the stored
            // defaults unchanged.
            if (pMsgBox.ShowformInvoke("Are you sure you want to set the palette default max and min values?", "Set Palette Defaults", pMsgBox.E_Buttons.okCancel, pMsgBox.E_AlertType.exclamation, pMsgBox.E_Default.button2, false, pMsgBox.E_DoNoShowType.deleteAllReg) == 0)
            {
                // Argument order here is max first, then min.
                pLitPhase.SetIni_SliderSetDefaults(pLitPhase.g_SliderMaxDeg, pLitPhase.g_SliderMinDeg);

                // Update the default max and min labels.

                pLitPhase.UpdateDefaultMaxMinLabels();
            }
        }


        #endregion

        #region Form Events

        private void panDisplay_MouseWheel(Object sender, MouseEventArgs e)
        {
            double zoomVal;
            double delta;
            double newValue;
            int right;
            int bottom;
            int topMd;
            int bottomMd;

            try
            {
                // The mouse wheel has three modes:
                //  Move the cursor (black line) over the top half of the image, which is Hi channel; use .02 zoom.
                //  Move the cursor (black line) over the bottom half of the image, which is Low channel; use .02 zoom.
                //  while holding down ctrl, in any position of the image, which will modify the active channel; use .001 zoom.

                if (e.Delta == 0)
                    return;

                // Only Ctrl alone selects the fine step; Ctrl combined with another modifier falls
                // back to the coarse step.
                if (Control.ModifierKeys == Keys.Control)
                    zoomVal = .001;
                else
                    zoomVal = .02;

                if (e.Delta < 0)
                    zoomVal = -zoomVal; // e.Delta is negative if backwards; positive if forwards.

                delta = pLitPhase.g_SliderScaleRangeMaxDeg - pLitPhase.g_SliderScaleRangeMinDeg;
                // The step is a fraction of the visible scale range. Example: a range of 0 to 90
                // degrees gives 1.8 per notch, or 0.09 with Ctrl.
                delta = zoomVal * delta;

                // Steps are kept at least 0.01 in size so that a very narrow range still moves. A
                // zero step stays zero.
                if (Math.Abs(delta) < 0.01) // if too small, won't notice any difference, so make it .01
                {
                    if (delta < 0)
                        delta = -0.01;
                    else if (delta > 0)
                        delta = 0.01;
                }

                right = panDisplay.Left + panDisplay.Width;
                bottom = panDisplay.Top + panDisplay.Height;
                topMd = panDisplay.Top; // top of middle
                bottomMd = panDisplay.Top + panDisplay.Height;

                // The wheel adjusts a limit only when the pointer is inside the display panel.
                if (e.X >= panDisplay.Left && e.X <= right && e.Y >= panDisplay.Top && e.Y <= bottom)
                {
                    // The upper half moves the high limit and the lower half moves the low limit.
                    // A point exactly on the middle counts as upper.
                    if (e.Y - panDisplay.Top <= panDisplay.Height / 2) // upper half of image is Hi
                    {
                        newValue = p_SliderScale.SliderHiVal + delta;

                        // The high limit must stay above the bottom of the scale range, or the
                        // change is ignored.
                        if (newValue > pLitPhase.g_SliderScaleRangeMinDeg) // if too close to the minimum cold, don't allow change
                        {
                            pLitPhase.CheckAndAssignSliderMinMaxValues(p_SliderScale.SliderLowVal, newValue, uPalette.E_Slider.max, false); // verify values and assign to global vars

                            // Because the following subroutine will also call the subroutine that draws the slider positions,
                            // DrawLitPhaseCurrentSliderPositions need not be called. The subroutine expands the scale, but it does not draw the lines.

                            if (pLitPhase.CheckAndExpandSliderScaleRange())
                                IDrawSliderScale(pLitPhase.g_SliderScaleRangeMinDeg, pLitPhase.g_SliderScaleRangeMaxDeg);

                            pLitPhase.DrawCurrentSliderPositions(); // draw the slider lines
                        }
                    }
                    else // bottom half of the image is Low
                    {
                        newValue = p_SliderScale.SliderLowVal + delta;

                        // The low limit must stay below the top of the scale range, or the change
                        // is ignored.
                        if (newValue < pLitPhase.g_SliderScaleRangeMaxDeg) // if too close to the maximum temperature, don't allow change
                        {
                            pLitPhase.CheckAndAssignSliderMinMaxValues(newValue, p_SliderScale.SliderHiVal, uPalette.E_Slider.min, false); // verify values and assign to global vars

                            // Because the following subroutine will also call the subroutine that draws the slider positions,
                            // DrawLitPhaseCurrentSliderPositions need not be called. The subroutine expands the scale, but it does not draw the lines.

                            if (pLitPhase.CheckAndExpandSliderScaleRange())
                                IDrawSliderScale(pLitPhase.g_SliderScaleRangeMinDeg, pLitPhase.g_SliderScaleRangeMaxDeg);

                            pLitPhase.DrawCurrentSliderPositions(); // draw the slider lines
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }



        private void picSliderHi_MouseDown(Object sender, MouseEventArgs e)
        {
            // Save the initial mousedown position within the slider hi picBox for use by the mouse-move event.

            if (e.Button == MouseButtons.Left)
                p_SliderHiMouseDownY = e.Y;
        }
        private void picSliderHi_MouseMove(Object sender, MouseEventArgs e)
        {
            int pos;
            double newVal;

            try
            {
                // The moved mouse describes the displacement of the slider high value from its current location along the color scale.
                // The new slider hi value is determined and the sliders redrawn accordingly.

                if (e.Button == MouseButtons.Left) // method only called if left button was depressed
                {
                    // The high marker's value sits at its bottom edge, hence Top plus Height. The
                    // low marker below uses its Top instead.
                    pos = picSliderHi.Top + picSliderHi.Height + (e.Y - p_SliderHiMouseDownY); // line in panel where slider hi passed initially, offset by movement

                    newVal = p_SliderScale.CalcScaleValueAtContainerLocY(picSliderScale, pos); // calculate the temperature at the position with respect to the color swatch, not the panel

                    // Positions that map outside the current scale range are ignored rather than
                    // clamped, so dragging past an end leaves the limit at its last in-range
                    // value.
                    if (newVal >= p_SliderScale.RangeMin && newVal <= p_SliderScale.RangeMax)
                    {
                        // Unlike the wheel and number box paths, no range expansion or scale
                        // redraw happens here; the drag stays within the current range.
                        pLitPhase.CheckAndAssignSliderMinMaxValues(pLitPhase.g_SliderMinDeg, newVal, uPalette.E_Slider.max, true); // verify and assign values to global vars

                        pLitPhase.DrawCurrentSliderPositions(); // draw the slider lines
                    }
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }


        private void picSliderLow_MouseDown(Object sender, MouseEventArgs e)
        {
            // Save the initial mousedown position within the slider low picBox for use by the mouse-move event.

            if (e.Button == MouseButtons.Left)
                p_SliderLowMouseDownY = e.Y;
        }
        private void picSliderLow_MouseMove(Object sender, MouseEventArgs e)
        {
            int pos;
            double newVal;

            try
            {
                // The moved mouse describes the displacement of the slider low value from its current location along the color scale.
                // The new slider low value is determined and the sliders redrawn accordingly.

                if (e.Button == MouseButtons.Left) // method only called if left button was depressed
                {
                    // The low marker's value sits at its top edge.
                    pos = picSliderLow.Top + (e.Y - p_SliderLowMouseDownY); // line in panel where slider low passed initially, offset by movement

                    newVal = p_SliderScale.CalcScaleValueAtContainerLocY(picSliderScale, pos); // calculate the temperature at the position with respect to the color swatch, not the panel

                    if (newVal >= p_SliderScale.RangeMin && newVal <= p_SliderScale.RangeMax)
                    {
                        pLitPhase.CheckAndAssignSliderMinMaxValues(newVal, pLitPhase.g_SliderMaxDeg, uPalette.E_Slider.min, true); // verify and assign values to global vars

                        pLitPhase.DrawCurrentSliderPositions(); // draw the slider lines
                    }
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        #endregion

        #region Export and Print

        private void createPhaseImageThumbnail(string filename_)
        {
            int w;
            int h;
            int left;
            int top;
            Bitmap image = null;
            Bitmap thumbnailImg = null;
            Graphics thumbnailGr = null;

            try
            {
                // Obtain the image of the form.

                w = panDisplay.Width;
                h = this.panDisplay.Height;
                left = panDisplay.Left;
                top = panDisplay.Top;
                image = uExport.GetFormImage(uExport.E_Form.vLitPhase, left, top, w, h);

                // Draw the image on a graphics surface with a solid white background.

                thumbnailImg = new Bitmap(160, 120);
                thumbnailGr = Graphics.FromImage(thumbnailImg);
                thumbnailGr.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceOver;
                thumbnailGr.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                thumbnailGr.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                thumbnailGr.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                // The white fill gives a solid background under any transparent pixels, because
                // SourceOver blends onto what is already drawn.
                thumbnailGr.FillRectangle(Brushes.White, 0, 0, 160, 120);
                thumbnailGr.DrawImage(image, 0, 0, 160, 120);

                // Export the file.

                uExport.SaveFileFormat(filename_, thumbnailImg);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
            finally
            {
                // Each object is disposed in finally, so a failed export still releases the
                // bitmaps and graphics.
                image?.Dispose();
                thumbnailImg?.Dispose();
                thumbnailGr?.Dispose();
            }
        }





        // --------------------
        // File menu handlers.
        // --------------------

        // Export

        private void mnuExportPhase_Click(System.Object sender, System.EventArgs e)
        {
            showExportDialog();
        }

        private void showExportDialog()
        {
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            // This path is only the fallback initial directory when no previous export directory
            // is stored.
            string defExportPath;  // Cannot be empty. When file dialog is shown, if field is empty, last entry will be replaced by '\' character.
            string filename;

            try
            {
                // Check that a phase image has been obtained.

                if (!pLitPhase.g_PhaseImageCreated && !pLitPhase.g_PhaseImageOpened)
                {
                    uUtility.ShowInfoMessage("A phase image has not been created or opened yet.", "Export Lock-in Phase Window");
                    return;
                }

                // Check that the camera and board are not acquiring and that a phase image is not being manipulated.

                if (uUtility.IsInstrumentInUse(true, "A phase image cannot be exported", "Export Lock-in Phase Window", true, true, true, true, true))
                    return;

                // g_FileDir is expected to end with a separator, because the subfolder name is
                // appended directly.
                defExportPath = uUtility.g_FileDir + @"Export\";

                // Create filter string.

                saveFileDialog1.DefaultExt = "bmp";
                saveFileDialog1.AddExtension = true;
                saveFileDialog1.CheckFileExists = false;
                saveFileDialog1.CheckPathExists = true;

                // Set the initial directory.

                if (pLitPhase.g_ExportDir != "")
                    saveFileDialog1.InitialDirectory = pLitPhase.g_ExportDir;
                else
                    saveFileDialog1.InitialDirectory = defExportPath;

                // Make sure directory exists.

                uUtility.MakeSureDirectoryExists(saveFileDialog1.InitialDirectory);

                saveFileDialog1.FileName = "";
                saveFileDialog1.OverwritePrompt = true;
                saveFileDialog1.RestoreDirectory = false;
                saveFileDialog1.Filter = "image (*.bmp,*.jpg,*.png,*.tif)|*.bmp;*.jpg;*.png;*.tif";
                saveFileDialog1.FilterIndex = 1; // index starts at 1 for some reason
                saveFileDialog1.CreatePrompt = false;
                saveFileDialog1.ShowHelp = false;
                saveFileDialog1.Title = "Export Lock-in Phase Window";
                saveFileDialog1.AutoUpgradeEnabled = true;
                saveFileDialog1.DereferenceLinks = true;
                // With a single-dot extension rule, a name like a.b.png is checked by its last
                // extension only.
                saveFileDialog1.SupportMultiDottedExtensions = false; // if true, filename with more than 1 dot, like: 20140801.data.raw.dat will be an extension problem
                saveFileDialog1.ValidateNames = true;

                // Show dialog, then save path name, if export chosen.

                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    filename = saveFileDialog1.FileName;
                    string extension = System.IO.Path.GetExtension(filename);

                    // The extension is checked again after the dialog because the user can type
                    // any name; only these four types are written.
                    if (string.Equals(extension, ".bmp", StringComparison.OrdinalIgnoreCase) || string.Equals(extension, ".jpg", StringComparison.OrdinalIgnoreCase) ||
                        string.Equals(extension, ".png", StringComparison.OrdinalIgnoreCase) || string.Equals(extension, ".tif", StringComparison.OrdinalIgnoreCase))
                    {
                        // Assign export dir to global var for use with next export dialog box (includes case when default export path chosen).

                        pLitPhase.g_ExportDir = System.IO.Path.GetDirectoryName(saveFileDialog1.FileName);

                        // Export the file.

                        exportWindow(filename);
                    }
                    else
                        uUtility.ShowInfoMessage("Cannot save file: " + filename + "\r\n\nOnly files with extension .bmp, .jpg, .png, and .tif can be saved.", "Export Lock-in Phase Window");
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        private void exportWindow(string filename_)
        {
            Cursor cursor = null;

            try
            {
                // Set cursor to wait while processing file.

                cursor = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;

                // Export this form's contents, not a printer's contents.

                uExport.ExportFormContents(filename_, uExport.E_Form.vLitPhase, this, false, null);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
            finally
            {
                // Restore cursor.

                Cursor.Current = cursor;
            }
        }



        // Print

        private void mnuPrintPhase_Click(System.Object sender, System.EventArgs e)
        {
            showPrintDialog(false);
        }

        private void mnuPrintPreview_Click(System.Object sender, System.EventArgs e)
        {
            showPrintDialog(true);
        }

        private void showPrintDialog(bool showPrintPreview_)
        {
            PrintDialog printDialog1 = new PrintDialog();
            PrintPreviewDialog printPreview = new PrintPreviewDialog();

            // A new document and handler are created on each call and disposed in finally, so
            // handlers never pile up on one document.
            p_PrintDoc = new PrintDocument();
            p_PrintDoc.PrintPage += new PrintPageEventHandler(p_PrintDoc_PrintPage);

            try
            {
                // Check that a phase image has been obtained.

                if (!pLitPhase.g_PhaseImageCreated && !pLitPhase.g_PhaseImageOpened)
                {
                    uUtility.ShowInfoMessage("A phase image has not been created or opened yet.", "Print Lock-in Phase Window");
                    return;
                }

                if (uUtility.IsInstrumentInUse(true, "A phase image cannot be printed", "Print Lock-in Phase Window", true, true, true, true, true))
                    return;

                // Fill in the print document fields so the print dialog shows default values.

                p_PrintDoc.DocumentName = "Print Lock-in Phase Window";
                // With the origin at the margins, drawing in the page handler starts inside the
                // printable margins.
                p_PrintDoc.OriginAtMargins = true;  // if false, adds 1/2 inch of indent

                // Show dialog, then print or preview, if chosen.

                printDialog1.Document = p_PrintDoc;
                printDialog1.AllowPrintToFile = true;  // if false, "Print to file" checkbox is not shown
                printDialog1.AllowSelection = false;  // if false, radiobutton for Printing selection is not shown
                printDialog1.AllowSomePages = false;  // if false, radiobutton for From To Pages is not shown
                printDialog1.PrintToFile = false;  // if true, 'Print to file' is shown as checked
                printDialog1.ShowHelp = false;
                printDialog1.ShowNetwork = false;
                printDialog1.PrinterSettings.Collate = false;
                printDialog1.PrinterSettings.Copies = 1;
                printDialog1.PrinterSettings.Duplex = Duplex.Default;
                printDialog1.PrinterSettings.PrintRange = PrintRange.AllPages;
                printDialog1.PrinterSettings.PrintToFile = false;

                if (printDialog1.ShowDialog() == DialogResult.OK)
                {
                    if (showPrintPreview_)
                    {
                        printPreview.Document = p_PrintDoc;
                        // The preview dialog renders the document by itself, so the preview path
                        // never calls Print.
                        printPreview.ShowDialog();
                    }
                    else
                        p_PrintDoc.Print();
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
            finally
            {
                p_PrintDoc?.Dispose();
            }
        }

        private void p_PrintDoc_PrintPage(Object sender, PrintPageEventArgs e)
        {
            // This subroutine required for use by printing. It only prints one page.

            try
            {
                // The empty file name and the true flag send the form image to the printer
                // graphics in e, not to a file.
                uExport.ExportFormContents("", uExport.E_Form.vLitPhase, this, true, e);

                // Exactly one page is printed.
                e.HasMorePages = false;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }



        // Exit

        private void mnuExit_Click(System.Object sender, System.EventArgs e)
        {
            this.Close();
        }

        #endregion

        #region Help menu item handlers

        private void mnuHelp_Click(System.Object sender, System.EventArgs e)
        {
            Help.ShowHelp(this, uUtility.g_HelpFile, HelpNavigator.Topic, "lit_phase.html");
        }

        #endregion

        #region Context menu item handlers

        private void cmsOpenPhaseImage_Click(System.Object sender, System.EventArgs e)
        {
        }

        private void cmsSavePhaseImage_Click(System.Object sender, System.EventArgs e)
        {
        }

        private void cmsAutoScale_Click(Object sender, System.EventArgs e)
        {
            // The handler ignores its arguments, so passing null is harmless here.
            btnSliderAuto_Click(null, null);
        }

        #endregion

        #region Help toolstrip button handlers

        private void mnuFileHelp_Click(System.Object sender, System.EventArgs e)
        {
            Help.ShowHelp(this, uUtility.g_HelpFile, HelpNavigator.Topic, "lit_phase.html#file");
        }

        private void mnuSetupHelp_Click(System.Object sender, System.EventArgs e)
        {
            Help.ShowHelp(this, uUtility.g_HelpFile, HelpNavigator.Topic, "lit_phase.html#setup");
        }



        private void btnPaletteHelp_Click(System.Object sender, System.EventArgs e)
        {
            Help.ShowHelp(this, uUtility.g_HelpFile, HelpNavigator.Topic, "lit_phase.html#colorpalette");
        }

        private void btnZoomHelp_Click(System.Object sender, System.EventArgs e)
        {
            Help.ShowHelp(this, uUtility.g_HelpFile, HelpNavigator.Topic, "lit_phase.html#zoom");
        }

        private void btnSetupHelp_Click(System.Object sender, System.EventArgs e)
        {
            Help.ShowHelp(this, uUtility.g_HelpFile, HelpNavigator.Topic, "lit_phase.html#setup");
        }

        private void btnPhaseOffsetHelp_Click(System.Object sender, System.EventArgs e)
        {
            Help.ShowHelp(this, uUtility.g_HelpFile, HelpNavigator.Topic, "lit_phase.html#PhaseOffset");
        }

        private void btnNoiseReductionHelp_Click(System.Object sender, System.EventArgs e)
        {
            Help.ShowHelp(this, uUtility.g_HelpFile, HelpNavigator.Topic, "lit_phase.html#NoiseReduction");
        }

        private void btnThermalOverlayHelp_Click(System.Object sender, System.EventArgs e)
        {
            Help.ShowHelp(this, uUtility.g_HelpFile, HelpNavigator.Topic, "lit_phase.html#thermaloverlay");
        }



        private void btnCursorInfoHelp_Click(System.Object sender, System.EventArgs e)
        {
            Help.ShowHelp(this, uUtility.g_HelpFile, HelpNavigator.Topic, "lit_phase.html#cursorinfo");
        }

        private void btnRegToolsHelp_Click(System.Object sender, System.EventArgs e)
        {
            Help.ShowHelp(this, uUtility.g_HelpFile, HelpNavigator.Topic, "lit_phase.html#regiontools");
        }

        #endregion

        #region Public Methods

        public void IDrawPaletteScale(double scaleMin_, double scaleMax_)
        {
            p_PaletteScale.SetRange(scaleMin_, scaleMax_);
            // The two scales share the same drawing arguments except the last flag, which is set
            // only for the slider scale.
            p_PaletteScale.DrawScale(picPaletteScale, 2, true, 9, false);
        }

        public void IDrawSliderScale(double scaleMin_, double scaleMax_)
        {
            p_SliderScale.SetRange(scaleMin_, scaleMax_);
            p_SliderScale.DrawScale(picSliderScale, 2, true, 9, true);
        }

        public void IMoveSliderHiValue(double newValue_)
        {
            // Moving a marker before a range has been set would place it against an undefined
            // scale, so the call is skipped.
            if (p_SliderScale.RangeInitialized)
                p_SliderScale.MoveSliderHiValue(picSliderHi, picSliderScale, newValue_);
        }

        public void IMoveSliderLowValue(double newValue_)
        {
            if (p_SliderScale.RangeInitialized)
                p_SliderScale.MoveSliderLowValue(picSliderLow, picSliderScale, newValue_);
        }

        public double ISliderRange_RangeMin
        {
            get { return p_SliderScale.RangeMin; }
        }
        public double ISliderRange_RangeMax
        {
            get { return p_SliderScale.RangeMax; }
        }



        public decimal InudSliderMax_Maximum
        {

            set
            {
                try
                {
                    // The flag is raised only for the duration of the assignment. The catch also
                    // clears it, so a rejected value cannot leave the ValueChanged handlers muted.
                    // An out-of-range value is dropped without a message.
                    p_nudValueChangedByCode = true;
                    // Lowering Maximum below the current Value makes the control clamp Value,
                    // which raises ValueChanged; the flag suppresses that.
                    nudSliderMax.Maximum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }

            }
        }
        public decimal InudSliderMax_Minimum
        {

            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudSliderMax.Minimum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public decimal InudSliderMax_Value
        {

            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    // Assigning outside Minimum..Maximum throws, and the catch then leaves the
                    // displayed value as it was.
                    nudSliderMax.Value = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }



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
        }

        public decimal InudSliderMin_Value
        {

            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudSliderMin.Value = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }



        public string IlblSliderMinDefault_Text
        {

            set { lblSliderMinDefault.Text = value; }
        }

        public string IlblSliderMaxDefault_Text
        {

            set { lblSliderMaxDefault.Text = value; }
        }



        public Image IpicPalette_Image
        {

            set
            {
                // Dispose of any pre-existing Image object to release its resources.

                picPalette.Image?.Dispose();

                picPalette.Image = value;
            }
        }

        public int IpicPalette_Width
        {

            get { return picPalette.Width; }
        }

        public int IpicPalette_Height
        {

            get { return picPalette.Height; }
        }

        #endregion



        #region Phase Offset

        public bool IchkOffsetEnable_Checked
        {
            set { chkOffsetEnable.Checked = value; }
        }

        public decimal InudPhaseOffset_Value
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudPhaseOffset.Value = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public decimal InudPhaseOffset_Maximum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudPhaseOffset.Maximum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public decimal InudPhaseOffset_Minimum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudPhaseOffset.Minimum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        #endregion



        #region Noise Reduction

        public bool IchkNoiseReductionEnable_Checked
        {

            set { chkNoiseReductionEnable.Checked = value; }
        }

        public decimal InudNoiseThreshold_Value
        {

            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudNoiseThreshold.Value = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public decimal InudNoiseThreshold_Maximum
        {

            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudNoiseThreshold.Maximum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        #endregion
    }
}
