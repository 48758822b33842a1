/*
 * Handles pointer and button input for the live image display and its palette slider. Panning
 * keeps the last display point in p_PanPrevious, so panMouseDown must run before panMouseMove. Hot
 * spot placement takes three clicks, in the order set by the g_HotSpotRefSet, g_HotSpotEdgeSet and
 * g_HotSpotCenterSet flags: first a reference point, then an edge point, then a click near the hot
 * spot. The last click leads to alterRect, which fits a rotated rectangle from the stored
 * p_HotSpot* fields. The slider handlers (numeric boxes, panel wheel, dragged pointer pictures,
 * buttons) all follow one pattern: CheckAndAssignSliderMinMaxValues, then a redraw of the scale
 * only if CheckAndExpandSliderScaleRange reports a change, then DrawCurrentSliderPositions.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Matrox.MatroxImagingLibrary;

namespace Ixromex.nvLitUi
{
    internal partial class vLitUi
    {
        /// <summary>
        /// Starts a pan drag by recording the display-space point that the next panMouseMove
        /// measures its delta from.
        /// </summary>
        private void panMouseDown(Point displayPt_)
        {
            int imageX = 0;
            int imageY = 0;

            try
            {
                imageX = displayPt_.X;
                imageY = displayPt_.Y;

                // The flip mirrors about the last pixel, so with g_ImageSizeX = 640 a display X of
                // 10 becomes 629, and 0 maps to 639.
                if (!Ixromex.nuCal.uCal.g_RawDataDisplayOn)
                {
                    if (Ixromex.npUserPref.pUserPref.g_FlipImage_Horiz)
                    {
                        imageX = Ixromex.nuCal.uCal.g_ImageSizeX - 1 - imageX;
                    }
                    if (Ixromex.npUserPref.pUserPref.g_FlipImage_Vert)
                    {
                        imageY = Ixromex.nuCal.uCal.g_ImageSizeY - 1 - imageY;
                    }
                }

                // The stored anchor is the untransformed display point, because panMouseMove also
                // works in display pixels.
                p_PanPrevious = displayPt_;
            }
            catch (Exception ex)
            {
                Ixromex.npException.pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Drags the image with the cursor. The move in display pixels since the previous point is
        /// divided by the zoom to get image pixels, and that amount is taken off the current
        /// offsets. For example, at zoom 2, a 20 pixel drag to the right lowers the X offset by 10,
        /// so the image follows the pointer.
        /// </summary>
        private void panMouseMove(Point displayPt_)
        {
            double dZoomDisp = 0.0;
            double dXoffset = 0.0;
            double dYoffset = 0.0;

            double dDeltaX_Image = 0.0;
            double dDeltaY_Image = 0.0;

            double dNewXoffset = 0.0;
            double dNewYoffset = 0.0;

            try
            {
                // The three inquiries fill dZoomDisp, dXoffset and dYoffset, which the arithmetic
                // below treats as a scale factor and an image-space origin.
                MIL.MdispInquire(Ixromex.npLitUi.pLitUi.g_milDisplay, 6605, ref dZoomDisp);
                MIL.MdispInquire(Ixromex.npLitUi.pLitUi.g_milDisplay, 6603, ref dXoffset);
                MIL.MdispInquire(Ixromex.npLitUi.pLitUi.g_milDisplay, 6604, ref dYoffset);

                dDeltaX_Image = displayPt_.X - p_PanPrevious.X;
                dDeltaY_Image = displayPt_.Y - p_PanPrevious.Y;

                dDeltaX_Image = dDeltaX_Image / dZoomDisp;
                dDeltaY_Image = dDeltaY_Image / dZoomDisp;

                // The delta is subtracted because moving the content right means showing image
                // area further left.
                dNewXoffset = dXoffset - dDeltaX_Image;
                dNewYoffset = dYoffset - dDeltaY_Image;

                PanDisplay(dNewXoffset, dNewYoffset);

                // Re-anchoring after each move makes every delta incremental instead of cumulative
                // from the mouse-down point.
                p_PanPrevious = displayPt_;
            }
            catch (Exception ex)
            {
                Ixromex.npException.pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Reports whether graphic index_ in graphicsList_ has the type constant checked below. The
        /// inquiry writes into the shared p_GraphicType field. Any exception is reported and counts
        /// as false.
        /// </summary>
        private bool isRegionLine(MIL_ID graphicsList_, int index_)
        {
            try
            {
                MIL.MgraInquireList(graphicsList_, MIL.M_GRAPHIC_INDEX(index_), MIL.M_DEFAULT, 1518, ref p_GraphicType);
                if (p_GraphicType == (MIL_INT)1508)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                Ixromex.npException.pException.ProcessException(ex, true);
                return false;
            }
        }

        /// <summary>
        /// Works the same way as isRegionLine and shares the p_GraphicType field, but tests a
        /// different type constant.
        /// </summary>
        private bool isRegionRect(MIL_ID graphicsList_, int index_)
        {
            try
            {
                MIL.MgraInquireList(graphicsList_, MIL.M_GRAPHIC_INDEX(index_), MIL.M_DEFAULT, 1518, ref p_GraphicType);
                if (p_GraphicType == (MIL_INT)1512)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                Ixromex.npException.pException.ProcessException(ex, true);
                return false;
            }
        }

        /// <summary>
        /// Advances the three-click hot spot sequence by one step, chosen by which of the three
        /// global flags are already set. Once all three are set, no branch matches and the click
        /// does nothing.
        /// </summary>
        private void hotSpotLocClick(double dispClickX_, double dispClickY_)
        {
            double displayZoom = 0.0;
            double xOffset = 0.0;
            double yOffset = 0.0;
            double imageX;
            double imageY;

            try
            {
                MIL.MdispInquire(Ixromex.npLitUi.pLitUi.g_milDisplay, 6605, ref displayZoom);
                MIL.MdispInquire(Ixromex.npLitUi.pLitUi.g_milDisplay, 6603, ref xOffset);
                MIL.MdispInquire(Ixromex.npLitUi.pLitUi.g_milDisplay, 6604, ref yOffset);
                // Converts a display click to image coordinates as display / zoom + offset. For
                // example, at zoom 2 with X offset 100, a click at display X 50 maps to image X
                // 125.
                imageX = dispClickX_ / displayZoom + xOffset;
                imageY = dispClickY_ / displayZoom + yOffset;
                // This display setting is switched off for the whole step; the finally block
                // switches it back on even if an exception occurs.
                MIL.MdispControl(Ixromex.npLitUi.pLitUi.g_milDisplay, 3199, MIL.M_DISABLE);

                // Clamping to 0..size-1 keeps the point inside the image, which alterRect relies
                // on when it indexes the pixel array at the rounded click.
                if (imageX < 0) { imageX = 0; }
                else if (imageX >= Ixromex.nuCal.uCal.g_ImageSizeX) { imageX = Ixromex.nuCal.uCal.g_ImageSizeX - 1; }
                if (imageY < 0) { imageY = 0; }
                else if (imageY >= Ixromex.nuCal.uCal.g_ImageSizeY) { imageY = Ixromex.nuCal.uCal.g_ImageSizeY - 1; }

                // Step one: no flag is set yet, so this click becomes the reference point.
                if (!Ixromex.npLitUi.pLitUi.g_HotSpotRefSet && !Ixromex.npLitUi.pLitUi.g_HotSpotEdgeSet && !Ixromex.npLitUi.pLitUi.g_HotSpotCenterSet)
                {
                    p_HotSpotRefX = imageX;
                    p_HotSpotRefY = imageY;
                    Ixromex.npLitUi.pLitUi.g_HotSpotRefSet = true;
                    lblHotSpotLoc.Text = "click reference edge";

                    // Existing regions are cleared so that the new region is the only graphic, at
                    // index 0, which alterLine and alterRect address directly.
                    if (Ixromex.npLitUi.pLitUi.g_NumRegions > 0)
                    {
                        MIL.MgraClear(MIL.M_DEFAULT, Ixromex.npLitUi.pLitUi.g_glGraphics);
                        Ixromex.npLitUi.pLitUi.g_NumRegions = 0;
                    }

                    // A placeholder line from the reference point runs 10 pixels right and 10
                    // down.
                    Ixromex.npLitUi.pLitUi.CreateLineRegion(p_HotSpotRefX, p_HotSpotRefY, p_HotSpotRefX + 10, p_HotSpotRefY + 10);

                    panDisplay.Cursor = Cursors.Default;
                    Ixromex.npLitUi.pLitUi.EnableRegInteraction(MIL.M_DISABLE);

                    CalcRegionStats();
                    Ixromex.npLitUi.pLitUi.CreateAllGraphics();
                }
                else if (Ixromex.npLitUi.pLitUi.g_HotSpotRefSet && !Ixromex.npLitUi.pLitUi.g_HotSpotEdgeSet && !Ixromex.npLitUi.pLitUi.g_HotSpotCenterSet)
                {
                    p_HotSpotEdgeX = imageX;
                    p_HotSpotEdgeY = imageY;
                    Ixromex.npLitUi.pLitUi.g_HotSpotEdgeSet = true;
                    lblHotSpotLoc.Text = "click near hot spot";

                    if (Ixromex.npLitUi.pLitUi.g_NumRegions > 0)
                    {
                        MIL.MgraClear(MIL.M_DEFAULT, Ixromex.npLitUi.pLitUi.g_glGraphics);
                        Ixromex.npLitUi.pLitUi.g_NumRegions = 0;
                    }

                    // A placeholder 10 by 10 rectangle with angle 0 near the reference point;
                    // alterRect later reshapes this graphic at index 0.
                    Ixromex.npLitUi.pLitUi.CreateRectangleRegion(p_HotSpotRefX + 5, p_HotSpotRefY + 5, 10, 10, 0);

                    panDisplay.Cursor = Cursors.Default;
                    Ixromex.npLitUi.pLitUi.EnableRegInteraction(MIL.M_DISABLE);

                    CalcRegionStats();
                    Ixromex.npLitUi.pLitUi.CreateAllGraphics();
                }
                else if (Ixromex.npLitUi.pLitUi.g_HotSpotRefSet && Ixromex.npLitUi.pLitUi.g_HotSpotEdgeSet && !Ixromex.npLitUi.pLitUi.g_HotSpotCenterSet)
                {
                    alterRect(imageX, imageY);
                    Ixromex.npLitUi.pLitUi.g_HotSpotCenterSet = true;
                    lblHotSpotLoc.Text = "";

                    // Rectangle dimensions are turned on here if they are off, so the result of
                    // the fit is shown.
                    if (!Ixromex.npMeasSettings.pMeasSettings.g_ShowRectDims)
                    {
                        Ixromex.npMeasSettings.pMeasSettings.SetIni_ShowRectDims(true);
                    }

                    // If the measure form is not loaded yet it is opened; otherwise only the
                    // graphics are rebuilt.
                    if (!Ixromex.npMeasure.pMeasure.g_FLoaded)
                    {
                        Ixromex.npMeasure.pMeasure.Showform(uMain.VUi);
                    }
                    else
                    {
                        Ixromex.npLitUi.pLitUi.CreateAllGraphics();
                    }

                    SetDisplayTool(Ixromex.npLitUi.pLitUi.E_SelectedTool.pointer);
                }
            }
            catch (Exception ex)
            {
                Ixromex.npException.pException.ProcessException(ex, true);
            }
            finally
            {
                MIL.MdispControl(Ixromex.npLitUi.pLitUi.g_milDisplay, 3199, MIL.M_ENABLE);
            }
        }

        /// <summary>
        /// Moves both ends of the line graphic at index 0: end 0 goes to the stored reference point
        /// and end 1 to the given image point. The display setting is switched off during the four
        /// edits and then back on.
        /// </summary>
        private void alterLine(double imageX_, double imageY_)
        {
            try
            {
                MIL.MdispControl(Ixromex.npLitUi.pLitUi.g_milDisplay, 10564, MIL.M_DISABLE);

                MIL.MgraControlList(Ixromex.npLitUi.pLitUi.g_glGraphics, MIL.M_GRAPHIC_INDEX(0), 0, 13312, p_HotSpotRefX);
                MIL.MgraControlList(Ixromex.npLitUi.pLitUi.g_glGraphics, MIL.M_GRAPHIC_INDEX(0), 0, 17408, p_HotSpotRefY);
                MIL.MgraControlList(Ixromex.npLitUi.pLitUi.g_glGraphics, MIL.M_GRAPHIC_INDEX(0), 1, 13312, imageX_);
                MIL.MgraControlList(Ixromex.npLitUi.pLitUi.g_glGraphics, MIL.M_GRAPHIC_INDEX(0), 1, 17408, imageY_);

                MIL.MdispControl(Ixromex.npLitUi.pLitUi.g_milDisplay, 10564, MIL.M_ENABLE);
            }
            catch (Exception e)
            {
                Ixromex.npException.pException.ProcessException(e, true);
            }
        }

        /// <summary>
        /// Finds the brightest pixel near the click and fits a rotated rectangle with the reference
        /// point and that pixel at opposite corners. The rectangle is aligned with the
        /// reference-to-edge line.
        /// </summary>
        private void alterRect(double imageX_, double imageY_)
        {
            ushort[,] maxValArr = null;
            ushort maxVal = 0;
            double imageX;
            double imageY;
            int indexX;
            int indexY;
            double slope;
            double angleInRadians;
            double angleInDegrees;
            double hotSpotCenterX;
            double hotSpotCenterY;
            double rotRectWidth;
            double rotRectHeight;
            double hypotenuse;

            try
            {
                // The whole 16-bit display image is copied into a [row, column] array, so rows
                // index Y and columns index X.
                maxValArr = new ushort[Ixromex.nuCal.uCal.g_ImageSizeY, Ixromex.nuCal.uCal.g_ImageSizeX];
                MIL.MbufGet(Ixromex.npLitUi.pLitUi.g_milDispImageU16, maxValArr);
                // The rounded click pixel is the starting maximum; the search below replaces it
                // only with a strictly greater value, so among ties the click pixel or the first
                // one scanned wins.
                maxVal = maxValArr[(int)Math.Round(imageY_, 0), (int)Math.Round(imageX_, 0)];
                imageX = imageX_;
                imageY = imageY_;

                // Scans a square of side 2 * g_HotSpotRadius + 1 centred on the click; with a
                // radius of 3 that is 7 by 7 pixels. Cells outside the image are skipped.
                for (indexY = (int)Math.Round(imageY_, 0) - Ixromex.npMeasSettings.pMeasSettings.g_HotSpotRadius; indexY <= (int)Math.Round(imageY_, 0) + Ixromex.npMeasSettings.pMeasSettings.g_HotSpotRadius; indexY++)
                {
                    for (indexX = (int)Math.Round(imageX_, 0) - Ixromex.npMeasSettings.pMeasSettings.g_HotSpotRadius; indexX <= (int)Math.Round(imageX_, 0) + Ixromex.npMeasSettings.pMeasSettings.g_HotSpotRadius; indexX++)
                    {
                        if (indexY >= 0 && indexY < Ixromex.nuCal.uCal.g_ImageSizeY && indexX >= 0 && indexX < Ixromex.nuCal.uCal.g_ImageSizeX)
                        {
                            if (maxValArr[indexY, indexX] > maxVal)
                            {
                                maxVal = maxValArr[indexY, indexX];
                                imageX = indexX;
                                imageY = indexY;
                            }
                        }
                    }
                }

                p_HotSpotCenterX = imageX;
                p_HotSpotCenterY = imageY;

                // The Y difference is reversed because image Y grows downward; this gives the
                // reference line's angle in the usual counterclockwise sense.
                slope = Math.Atan2(p_HotSpotRefY - p_HotSpotEdgeY, p_HotSpotEdgeX - p_HotSpotRefX);
                angleInDegrees = slope * 180 / Math.PI;
                // The rectangle's centre is the midpoint between the reference point and the hot
                // spot.
                hotSpotCenterX = (p_HotSpotRefX + p_HotSpotCenterX) / 2.0;
                hotSpotCenterY = (p_HotSpotRefY + p_HotSpotCenterY) / 2.0;
                // The angle of the reference-to-hot-spot diagonal relative to the reference line.
                // Projecting the diagonal's length onto and across that line gives width and
                // height. Example: reference (0,0), edge (10,0), hot spot (6,8): slope 0, diagonal
                // 10 at about -53.13 degrees, so the width is 6, the height is 8 and the centre is
                // (3,4).
                angleInRadians = Math.Atan2(p_HotSpotRefY - p_HotSpotCenterY, p_HotSpotCenterX - p_HotSpotRefX) - slope;
                hypotenuse = Math.Sqrt(Math.Pow(p_HotSpotCenterX - p_HotSpotRefX, 2) + Math.Pow(p_HotSpotCenterY - p_HotSpotRefY, 2));
                rotRectWidth = Math.Abs(hypotenuse * Math.Cos(angleInRadians));
                rotRectHeight = Math.Abs(hypotenuse * Math.Sin(angleInRadians));

                // The width or height is zero when the hot spot lies on the reference line or
                // square to it through the reference point. The graphic is then left unchanged,
                // although the hot spot centre has already been stored.
                if (rotRectWidth == 0 || rotRectHeight == 0)
                {
                    return;
                }

                // The display setting is switched off during the five edits to graphic index 0 and
                // switched back on afterward.
                MIL.MdispControl(Ixromex.npLitUi.pLitUi.g_milDisplay, 10564, MIL.M_DISABLE);

                MIL.MgraControlList(Ixromex.npLitUi.pLitUi.g_glGraphics, MIL.M_GRAPHIC_INDEX(0), MIL.M_DEFAULT, 2048, angleInDegrees);
                MIL.MgraControlList(Ixromex.npLitUi.pLitUi.g_glGraphics, MIL.M_GRAPHIC_INDEX(0), MIL.M_DEFAULT, 13312, hotSpotCenterX);
                MIL.MgraControlList(Ixromex.npLitUi.pLitUi.g_glGraphics, MIL.M_GRAPHIC_INDEX(0), MIL.M_DEFAULT, 17408, hotSpotCenterY);
                MIL.MgraControlList(Ixromex.npLitUi.pLitUi.g_glGraphics, MIL.M_GRAPHIC_INDEX(0), MIL.M_DEFAULT, 1212, rotRectWidth);
                MIL.MgraControlList(Ixromex.npLitUi.pLitUi.g_glGraphics, MIL.M_GRAPHIC_INDEX(0), MIL.M_DEFAULT, 1213, rotRectHeight);

                MIL.MdispControl(Ixromex.npLitUi.pLitUi.g_milDisplay, 10564, MIL.M_ENABLE);
            }
            catch (Exception ex)
            {
                Ixromex.npException.pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Steps the maximum box by exactly one Increment per wheel event, whatever the size of
        /// e.Delta. The range checks keep Value inside Minimum..Maximum, which NumericUpDown
        /// requires. For example, with Minimum 0 and Increment 1, a Value of 0.5 does not step
        /// down.
        /// </summary>
        private void nudSliderMax_MouseWheel(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Delta < 0)
                {
                    if (nudSliderMax.Value >= nudSliderMax.Minimum + nudSliderMax.Increment)
                    {
                        nudSliderMax.Value = nudSliderMax.Value - nudSliderMax.Increment;
                    }
                }
                else if (e.Delta > 0)
                {
                    if (nudSliderMax.Value <= nudSliderMax.Maximum - nudSliderMax.Increment)
                    {
                        nudSliderMax.Value = nudSliderMax.Value + nudSliderMax.Increment;
                    }
                }

                ((HandledMouseEventArgs)e).Handled = true;
            }
            catch (Exception ex)
            {
                Ixromex.npException.pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Applies a user-typed or stepped maximum, paired with the current global minimum.
        /// </summary>
        private void nudSliderMax_ValueChanged(object sender, EventArgs e)
        {
            double dSliderMaxK = 0.0;

            try
            {
                // When p_nudValueChangedByCode is set, the handler returns at once, so values
                // written to the box by code are not fed back into the slider.
                if (p_nudValueChangedByCode)
                {
                    return;
                }

                dSliderMaxK = (double)nudSliderMax.Value;
                Ixromex.npLitUi.pLitUi.CheckAndAssignSliderMinMaxValues(Ixromex.npLitUi.pLitUi.g_SliderMinK, dSliderMaxK, Ixromex.nuPalette.uPalette.E_Slider.max, true);
                // The scale is redrawn only when the range was widened to fit the new value; the
                // pointer positions are redrawn every time.
                if (Ixromex.npLitUi.pLitUi.CheckAndExpandSliderScaleRange())
                {
                    IDrawSliderScale(Ixromex.npLitUi.pLitUi.g_SliderScaleRangeMinK, Ixromex.npLitUi.pLitUi.g_SliderScaleRangeMaxK);
                }
                Ixromex.npLitUi.pLitUi.DrawCurrentSliderPositions();
            }
            catch (Exception ex)
            {
                Ixromex.npException.pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Same stepping and bounds rules as the maximum box, applied to the minimum box.
        /// </summary>
        private void nudSliderMin_MouseWheel(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Delta < 0)
                {
                    if (nudSliderMin.Value >= nudSliderMin.Minimum + nudSliderMin.Increment)
                    {
                        nudSliderMin.Value = nudSliderMin.Value - nudSliderMin.Increment;
                    }
                }
                else if (e.Delta > 0)
                {
                    if (nudSliderMin.Value <= nudSliderMin.Maximum - nudSliderMin.Increment)
                    {
                        nudSliderMin.Value = nudSliderMin.Value + nudSliderMin.Increment;
                    }
                }

                ((HandledMouseEventArgs)e).Handled = true;
            }
            catch (Exception ex)
            {
                Ixromex.npException.pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Applies a new minimum from the box, paired with the current global maximum.
        /// </summary>
        private void nudSliderMin_ValueChanged(object sender, EventArgs e)
        {
            double dSliderMaxK = 0.0;

            try
            {
                // When p_nudValueChangedByCode is set, the handler returns at once, so values
                // written to the box by code are not fed back into the slider.
                if (p_nudValueChangedByCode)
                {
                    return;
                }

                dSliderMaxK = Ixromex.npLitUi.pLitUi.g_SliderMaxK;
                Ixromex.npLitUi.pLitUi.CheckAndAssignSliderMinMaxValues((double)nudSliderMin.Value, dSliderMaxK, Ixromex.nuPalette.uPalette.E_Slider.min, true);
                if (Ixromex.npLitUi.pLitUi.CheckAndExpandSliderScaleRange())
                {
                    IDrawSliderScale(Ixromex.npLitUi.pLitUi.g_SliderScaleRangeMinK, Ixromex.npLitUi.pLitUi.g_SliderScaleRangeMaxK);
                }
                Ixromex.npLitUi.pLitUi.DrawCurrentSliderPositions();
            }
            catch (Exception ex)
            {
                Ixromex.npException.pException.ProcessException(ex, true);
            }
        }

        private void btnSliderAuto_Click(object sender, EventArgs e)
        {
            Ixromex.npLitUi.pLitUi.AutoScale();
        }

        /// <summary>
        /// Narrows the scale range, then redraws the scale and moves both pointers to their current
        /// values so they match the new scale.
        /// </summary>
        private void btnSliderFineAdjust_Click(object sender, EventArgs e)
        {
            Ixromex.npLitUi.pLitUi.ZoomInSliderRange();
            IDrawSliderScale(Ixromex.npLitUi.pLitUi.g_SliderScaleRangeMinK, Ixromex.npLitUi.pLitUi.g_SliderScaleRangeMaxK);
            IMoveSliderHiValue(p_SliderScale.SliderHiVal);
            IMoveSliderLowValue(p_SliderScale.SliderLowVal);
        }

        /// <summary>
        /// Widens the scale range, then redraws the scale and repositions both pointers to match
        /// it.
        /// </summary>
        private void btnSliderCourseAdjust_Click(object sender, EventArgs e)
        {
            Ixromex.npLitUi.pLitUi.ZoomOutSliderRange();
            IDrawSliderScale(Ixromex.npLitUi.pLitUi.g_SliderScaleRangeMinK, Ixromex.npLitUi.pLitUi.g_SliderScaleRangeMaxK);
            IMoveSliderHiValue(p_SliderScale.SliderHiVal);
            IMoveSliderLowValue(p_SliderScale.SliderLowVal);
        }

        /// <summary>
        /// Toggles the setting by passing the inverse of its current global value.
        /// </summary>
        private void chkAutoScaleEach_Click(object sender, EventArgs e)
        {
            Ixromex.npLitUi.pLitUi.SetIni_AutoScaleEach(!Ixromex.npLitUi.pLitUi.g_AutoScaleEach);
        }

        /// <summary>
        /// Toggles region scaling by passing the inverse of g_AutoScaleToRegion.
        /// </summary>
        private void chkScalePalToRegion_Click(object sender, EventArgs e)
        {
            Ixromex.npLitUi.pLitUi.SetIni_ScalePalToRegion(!Ixromex.npLitUi.pLitUi.g_AutoScaleToRegion);
        }

        /// <summary>
        /// Restores the stored default minimum and maximum. If the range widens, the scale is
        /// redrawn with the default values themselves as its bounds.
        /// </summary>
        private void btnRestoreSliderDefaults_Click(object sender, EventArgs e)
        {
            Ixromex.npLitUi.pLitUi.CheckAndAssignSliderMinMaxValues(Ixromex.npLitUi.pLitUi.g_DefaultSliderMinK, Ixromex.npLitUi.pLitUi.g_DefaultSliderMaxK, Ixromex.nuPalette.uPalette.E_Slider.max, false);
            if (Ixromex.npLitUi.pLitUi.CheckAndExpandSliderScaleRange())
            {
                IDrawSliderScale(Ixromex.npLitUi.pLitUi.g_DefaultSliderMinK, Ixromex.npLitUi.pLitUi.g_DefaultSliderMaxK);
            }
            Ixromex.npLitUi.pLitUi.DrawCurrentSliderPositions();
        }

        /// <summary>
        /// Asks for confirmation, with the second button as the default. Only a result of 0 saves
        /// the current slider minimum and maximum as the new defaults and refreshes their labels.
        /// </summary>
        private void btnSetSliderDefaults_Click(object sender, EventArgs e)
        {
            int iResult = 0;

            iResult = (int)Ixromex.npMsgBox.pMsgBox.ShowformInvoke("Are you sure you want to set the palette default max and min values?", "Set Palette Defaults", Ixromex.npMsgBox.pMsgBox.E_Buttons.okCancel, Ixromex.npMsgBox.pMsgBox.E_AlertType.exclamation, Ixromex.npMsgBox.pMsgBox.E_Default.button2, false, Ixromex.npMsgBox.pMsgBox.E_DoNoShowType.deleteAllReg);
            if (iResult == 0)
            {
                Ixromex.npLitUi.pLitUi.SetIni_SliderSetDefaults(Ixromex.npLitUi.pLitUi.g_SliderMinK, Ixromex.npLitUi.pLitUi.g_SliderMaxK);
                Ixromex.npLitUi.pLitUi.UpdateDefaultMaxMinLabels();
            }
        }

        //-------------------------------------------------
        //  Panel used for the Live image
        //-------------------------------------------------

        private void panDisplay_MouseWheel(object sender, MouseEventArgs e)
        {
            double dChangeAmountP = 0.0;
            double dRangeK = 0.0;
            double dFineChangeK = 0.0;
            int leftX = 0;
            int rightX = 0;
            int topY = 0;
            int bottomY = 0;
            double dNewVal = 0.0;

            try
            {
                // A zero delta gives no direction, so nothing changes.
                if (e.Delta == 0)
                {
                    return;
                }

                //-- use the ctrl key for even finer adjustments
                if (Control.ModifierKeys == Keys.Control)
                {
                    dChangeAmountP = 0.001; //-- 0.1%
                }
                else
                {
                    dChangeAmountP = 0.02; //-- 2%
                }

                if (e.Delta < 0)
                {
                    dChangeAmountP = dChangeAmountP * -1;
                }

                dRangeK = Ixromex.npLitUi.pLitUi.g_SliderScaleRangeMaxK - Ixromex.npLitUi.pLitUi.g_SliderScaleRangeMinK;
                dFineChangeK = dChangeAmountP * dRangeK;

                // Steps are at least 0.01 K in size: a range of 5 K with Control would give 0.005
                // K and is raised to 0.01 K, keeping its sign.
                if (Math.Abs(dFineChangeK) < 0.01) //-- kelvin
                {
                    if (dFineChangeK < 0)
                    {
                        dFineChangeK = -0.01;
                    }
                    else if (dFineChangeK > 0)
                    {
                        dFineChangeK = 0.01;
                    }
                }

                //-- outside these bounds, don't care about the mouse wheel:
                leftX = panDisplay.Left;
                rightX = panDisplay.Left + panDisplay.Width;
                topY = panDisplay.Top;
                bottomY = panDisplay.Top + panDisplay.Height;

                // The event point is compared with the panel's Left, Top, Width and Height; points
                // outside are ignored.
                if (e.X >= leftX && e.X <= rightX && e.Y >= topY && e.Y <= bottomY)
                {
                    //-- we are within the panel... now if Y is above half-way then change slider hi, if <= half-way then change slider lo:
                    if (e.Y - panDisplay.Top <= panDisplay.Height / 2)
                    {
                        dNewVal = p_SliderScale.SliderHiVal + dFineChangeK;
                        // A new high value is accepted only above the scale's lower bound; the low
                        // value is passed through unchanged.
                        if (dNewVal > Ixromex.npLitUi.pLitUi.g_SliderScaleRangeMinK)
                        {
                            Ixromex.npLitUi.pLitUi.CheckAndAssignSliderMinMaxValues(p_SliderScale.SliderLowVal, dNewVal, Ixromex.nuPalette.uPalette.E_Slider.max, false);
                            if (Ixromex.npLitUi.pLitUi.CheckAndExpandSliderScaleRange())
                            {
                                IDrawSliderScale(Ixromex.npLitUi.pLitUi.g_SliderScaleRangeMinK, Ixromex.npLitUi.pLitUi.g_SliderScaleRangeMaxK);
                            }
                            Ixromex.npLitUi.pLitUi.DrawCurrentSliderPositions();
                        }
                    }
                    else
                    {
                        dNewVal = p_SliderScale.SliderLowVal + dFineChangeK;
                        // A new low value is accepted only below the scale's upper bound; the high
                        // value is passed through unchanged.
                        if (dNewVal < Ixromex.npLitUi.pLitUi.g_SliderScaleRangeMaxK)
                        {
                            Ixromex.npLitUi.pLitUi.CheckAndAssignSliderMinMaxValues(dNewVal, p_SliderScale.SliderHiVal, Ixromex.nuPalette.uPalette.E_Slider.min, false);
                            if (Ixromex.npLitUi.pLitUi.CheckAndExpandSliderScaleRange())
                            {
                                IDrawSliderScale(Ixromex.npLitUi.pLitUi.g_SliderScaleRangeMinK, Ixromex.npLitUi.pLitUi.g_SliderScaleRangeMaxK);
                            }
                            Ixromex.npLitUi.pLitUi.DrawCurrentSliderPositions();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Ixromex.npException.pException.ProcessException(ex, true);
            }
        }

        //-------------------------------------------------
        //  PictureBoxes for the slider pointers
        //-------------------------------------------------

        private void picSliderHi_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                p_SliderHiMouseDownY = e.Y;
            }
        }

        /// <summary>
        /// Drags the high pointer. Its value is read at the picture's bottom edge shifted by the
        /// drag distance. For example, with Top 100, Height 12, a grab at Y 5 and the mouse now at
        /// Y 9, the probe Y is 116.
        /// </summary>
        private void picSliderHi_MouseMove(object sender, MouseEventArgs e)
        {
            int newPicY = 0;
            double dNewVal = 0.0;

            try
            {
                if (e.Button == MouseButtons.Left)
                {
                    newPicY = picSliderHi.Top + picSliderHi.Height + (e.Y - p_SliderHiMouseDownY);
                    dNewVal = p_SliderScale.CalcScaleValueAtContainerLocY(picSliderScale, newPicY);
                    // Values outside the scale's RangeMin..RangeMax are ignored, so the pointer
                    // stops at the ends of the scale.
                    if (dNewVal >= p_SliderScale.RangeMin && dNewVal <= p_SliderScale.RangeMax)
                    {
                        Ixromex.npLitUi.pLitUi.CheckAndAssignSliderMinMaxValues(Ixromex.npLitUi.pLitUi.g_SliderMinK, dNewVal, Ixromex.nuPalette.uPalette.E_Slider.max, true);
                        Ixromex.npLitUi.pLitUi.DrawCurrentSliderPositions();
                    }
                }
            }
            catch (Exception ex)
            {
                Ixromex.npException.pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Records the grab offset within the low pointer for the drag that follows.
        /// </summary>
        private void picSliderLow_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                p_SliderLowMouseDownY = e.Y;
            }
        }

        /// <summary>
        /// Drags the low pointer, which reads its value at its top edge plus the drag distance
        /// rather than the bottom edge used by the high pointer.
        /// </summary>
        private void picSliderLow_MouseMove(object sender, MouseEventArgs e)
        {
            int newPicY = 0;
            double dNewVal = 0.0;

            try
            {
                if (e.Button == MouseButtons.Left)
                {
                    newPicY = picSliderLow.Top + (e.Y - p_SliderLowMouseDownY);
                    dNewVal = p_SliderScale.CalcScaleValueAtContainerLocY(picSliderScale, newPicY);
                    // As with the high pointer, values off the scale are dropped, and the global
                    // maximum is passed through unchanged.
                    if (dNewVal >= p_SliderScale.RangeMin && dNewVal <= p_SliderScale.RangeMax)
                    {
                        Ixromex.npLitUi.pLitUi.CheckAndAssignSliderMinMaxValues(dNewVal, Ixromex.npLitUi.pLitUi.g_SliderMaxK, Ixromex.nuPalette.uPalette.E_Slider.min, true);
                        Ixromex.npLitUi.pLitUi.DrawCurrentSliderPositions();
                    }
                }
            }
            catch (Exception ex)
            {
                Ixromex.npException.pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// The save button is shown checked while the dialog is open and unchecked after it
        /// returns.
        /// </summary>
        private void mnuSaveTest_Click(object sender, EventArgs e)
        {
            btnSaveTest.Checked = true;
            showSaveTestDialog();
            btnSaveTest.Checked = false;
        }

        /// <summary>
        /// Delegates to the menu handler; nulls are passed because that handler uses neither sender
        /// nor e.
        /// </summary>
        private void btnSaveTest_Click(object sender, EventArgs e)
        {
            mnuSaveTest_Click(null, null);
        }
    }
}
