/*
 * Builds the thresholded merge overlay and handles the display controls of the lock-in form: the
 * single-phase and cycle-image trackbars, update-mode buttons, region and zoom tool selection, and
 * mouse activity over panDisplay. Most handlers pass the user's choice to static state and SetIni_
 * setters on pLitUi, which hold the selected tool, region count, display buffers and display
 * settings, so the form code mostly keeps button check states and cursors in step with those
 * calls. CreateLitMergeOverlay reads g_milDispImageU16 and either the thermal average overlay or
 * the pOverUi overlay, and writes its result into pLitUi.g_milOverlayU8. Mouse moves go through
 * processMouseMove, which turns display pixels into image coordinates for the position and value
 * labels and remembers the last display position so processMousePosition can refresh the labels
 * later.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Matrox.MatroxImagingLibrary;
using Ixromex.npLitUi;
using NationalInstruments;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;

namespace Ixromex.nvLitUi
{
    /// <summary>
    /// User button click events are in this module.
    /// </summary>
    partial class vLitUi : Form
    {
        #region Completed Methods and Events

        /// <summary>
        /// Builds the merged overlay: pixels of the display image that fall on one side of a
        /// threshold are painted black over a color overlay, and the result is copied into
        /// pLitUi.g_milOverlayU8. The threshold sits g_OverlayRange percent of the way from the
        /// image's minimum to its maximum. The color source is the resized pOverUi overlay when
        /// g_OverlayPic is set, and the thermal average overlay otherwise. All temporary buffers
        /// and contexts are released in the finally block, whether or not an exception occurred.
        /// </summary>
        public void CreateLitMergeOverlay(bool autoScale_)
        {
            // Every MIL handle starts at M_NULL so the finally block can tell which allocations
            // actually happened and free only those.
            MIL_ID MilOverlayU8Small = MIL.M_NULL;
            MIL_ID MilOverlayRGB = MIL.M_NULL;
            double threshRange = 0;
            MIL_ID MilStatImage = MIL.M_NULL;
            MIL_ID MilStatResult = MIL.M_NULL;
            double minVal = 0;
            double maxVal = 0;
            double diffVal = 0;
            MIL_INT OverlaySizeX = 0;
            MIL_INT OverlaySizeY = 0;
            double ResizeFactorX = 0;
            double ResizeFactorY = 0;

            try
            {
                // One-bit unsigned mask buffer the size of the calibrated image; it receives the
                // binarized result and later serves as the region that selects which overlay
                // pixels get cleared.
                MIL.MbufAlloc2d(nuMil.uMil.g_milSystem, (MIL_INT)(nuCal.uCal.g_ImageSizeX), (MIL_INT)(nuCal.uCal.g_ImageSizeY), 1 + MIL.M_UNSIGNED, MIL.M_IMAGE + MIL.M_PROC, ref MilOverlayU8Small);
                // Three-band, 8-bit color working buffer of the same size; the finished overlay is
                // assembled here before being copied out.
                MIL.MbufAllocColor(nuMil.uMil.g_milSystem, (MIL_INT)(3), (MIL_INT)(nuCal.uCal.g_ImageSizeX), (MIL_INT)(nuCal.uCal.g_ImageSizeY), 8 + MIL.M_UNSIGNED, MIL.M_IMAGE + MIL.M_PROC, ref MilOverlayRGB);

                //was thermal average image updated?
                if (!pLitUi.g_OverlayPic)
                {
                    // The thermal average overlay is only needed when it will be copied into the
                    // working buffer below. A stale average image is rebuilt first, because the
                    // overlay is derived from it; if only the overlay is stale, just the overlay
                    // is regenerated.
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

                //calculate threshold
                //---------------------------
                MIL.MimAlloc(nuMil.uMil.g_milSystem, 16L, MIL.M_DEFAULT, ref MilStatImage);

                // Both controls are set on the statistics context before MimStatCalculate runs,
                // because minVal and maxVal are read back from the result this context produces.
                MIL.MimControl(MilStatImage, 2503L, MIL.M_ENABLE);
                MIL.MimControl(MilStatImage, 2502L, MIL.M_ENABLE);

                MIL.MimAllocResult(nuMil.uMil.g_milSystem, MIL.M_DEFAULT, 281474976710656L, ref MilStatResult);

                // Statistics are taken over the whole 16-bit display image, so the threshold
                // tracks whatever is currently shown rather than a fixed range.
                MIL.MimStatCalculate(MilStatImage, pLitUi.g_milDispImageU16, MilStatResult, MIL.M_DEFAULT);
                MIL.MimGetResult(MilStatResult, 343597386182L, ref minVal);
                MIL.MimGetResult(MilStatResult, 343597386183L, ref maxVal);

                // Example: minVal 1000, maxVal 3000 and g_OverlayRange 25 give diffVal 2000 and
                // threshRange 1000 + 2000 * 0.25 = 1500. If min equals max, diffVal is 0 and the
                // threshold equals that single value.
                diffVal = maxVal - minVal;

                threshRange = minVal + diffVal * (pLitUi.g_OverlayRange / 100.0);

                //generate overlay image from given threshold
                MIL.MimBinarize(pLitUi.g_milDispImageU16, MilOverlayU8Small, 85L, threshRange, MIL.M_NULL);

                // With an overlay picture, its size can differ from the calibrated image, so it is
                // scaled to fit the working buffer instead of being copied directly.
                if (pLitUi.g_OverlayPic)
                {
                    //get original size
                    MIL.MbufInquire(npOverUi.pOverUi.g_milOverlayU8, MIL.M_SIZE_X, ref OverlaySizeX);
                    MIL.MbufInquire(npOverUi.pOverUi.g_milOverlayU8, MIL.M_SIZE_Y, ref OverlaySizeY);

                    //find resize factor
                    ResizeFactorX = nuCal.uCal.g_ImageSizeX / (double)OverlaySizeX;
                    ResizeFactorY = nuCal.uCal.g_ImageSizeY / (double)OverlaySizeY;

                    //resize overlay
                    MIL.MimResize(npOverUi.pOverUi.g_milOverlayU8, MilOverlayRGB, ResizeFactorX, ResizeFactorY, 64L);
                }
                else
                {
                    // Without an overlay picture, the thermal average overlay, kept current above,
                    // is the color source.
                    MIL.MbufCopy(pLitUi.g_milThermAvgOverlayU8, MilOverlayRGB);
                }

                //set region from binarized image
                MIL.MbufSetRegion(MilOverlayRGB, MilOverlayU8Small, MIL.M_DEFAULT, 1415L, MIL.M_DEFAULT);

                //clear region to black
                MIL.MbufClear(MilOverlayRGB, MIL.M_RGB888(0, 0, 0));

                //select entire buffer
                MIL.MbufSetRegion(MilOverlayRGB, MIL.M_NULL, MIL.M_DEFAULT, 3L, MIL.M_DEFAULT);

                //store overlay
                MIL.MbufCopy(MilOverlayRGB, pLitUi.g_milOverlayU8);
            }
            catch (Exception err_)
            {
                // Errors are reported through the shared exception handler; the finally block
                // still frees whatever was allocated, and g_milOverlayU8 keeps its previous
                // contents if the failure came before the final copy.
                npException.pException.ProcessException(err_, true);
            }
            finally
            {
                //free temp images
                if (MilOverlayU8Small != MIL.M_NULL) { MIL.MbufFree(MilOverlayU8Small); }
                // Buffers are freed with MbufFree and the image-processing context and result with
                // MimFree, each only if its handle was set.
                if (MilOverlayRGB != MIL.M_NULL) { MIL.MbufFree(MilOverlayRGB); }
                if (MilStatResult != MIL.M_NULL) { MIL.MimFree(MilStatResult); }
                if (MilStatImage != MIL.M_NULL) { MIL.MimFree(MilStatImage); }
            }
        }

        /// <summary>
        /// Steps the single-phase trackbar from the mouse wheel: by SmallChange while Control is
        /// held, by LargeChange otherwise. A step that would pass the limit is skipped rather than
        /// clamped. Example: Minimum 0, Value 3, LargeChange 5 leaves Value at 3.
        /// </summary>
        private void trbSinglePhaseAngle_MouseWheel(object sender, MouseEventArgs e)
        {
            int increment = 0;
            try
            {
                // A zero delta returns before the event is marked handled.
                if (e.Delta == 0) { return; }
                // The comparison is exact, so Control combined with another modifier such as Shift
                // uses LargeChange.
                if (ModifierKeys == Keys.Control)
                { increment = trbSinglePhaseAngle.SmallChange; }
                else
                { increment = trbSinglePhaseAngle.LargeChange; }
                // Negative delta means the wheel rolled toward the user and lowers the value;
                // positive delta raises it.
                if (e.Delta < 0) //toward user
                {
                    if (trbSinglePhaseAngle.Value >= trbSinglePhaseAngle.Minimum + increment)
                    { trbSinglePhaseAngle.Value -= increment; }
                }
                else if (e.Delta > 0) //away from the user
                {
                    if (trbSinglePhaseAngle.Value <= trbSinglePhaseAngle.Maximum - increment)
                    { trbSinglePhaseAngle.Value += increment; }
                }
                ((HandledMouseEventArgs)e).Handled = true;
            }
            catch (Exception err_)
            {
                npException.pException.ProcessException(err_, true);
            }
        }

        /// <summary>
        /// Saves the trackbar position as a phase angle in degrees, splitting 360 degrees evenly
        /// over g_NumBinsInCycle bins.
        /// </summary>
        private void trbSinglePhaseAngle_ValueChanged(object sender_, EventArgs e_)
        {
            // p_trbSeqChangedByCode is checked so that moving the trackbar from code does not
            // write the setting back.
            if (p_trbSeqChangedByCode) { return; }

            // Example: Value 9 with 36 bins per cycle gives 9 * (360 / 36) = 90 degrees.
            pLitUi.SetIni_SinglePhaseAngle(trbSinglePhaseAngle.Value * ((360.0) / pLitUi.g_NumBinsInCycle));
        }

        private void btnShowSingle_Click(object sender, EventArgs e)
        {
            ShowSinglePhase(pLitUi.g_AutoScaleEach);
        }

        /// <summary>
        /// Lets other code trigger the same display as the button; the handler ignores sender and
        /// args, so nulls are passed.
        /// </summary>
        public void ClickShowSingleButton()
        {
            btnShowSingle_Click(null, null);
        }


        /// <summary>
        /// Steps down one position and wraps from Minimum to Maximum, then redisplays immediately
        /// using the current auto-scale setting.
        /// </summary>
        private void btnSingleLeft_Click(object sender, EventArgs e)
        {
            if (trbSinglePhaseAngle.Value > trbSinglePhaseAngle.Minimum)
            { trbSinglePhaseAngle.Value -= 1; }
            else
            { trbSinglePhaseAngle.Value = trbSinglePhaseAngle.Maximum; }
            ShowSinglePhase(pLitUi.g_AutoScaleEach);
        }

        /// <summary>
        /// Steps up one position and wraps from Maximum back to Minimum before redisplaying.
        /// </summary>
        private void btnSingleRight_Click(object sender, EventArgs e)
        {
            if (trbSinglePhaseAngle.Value < trbSinglePhaseAngle.Maximum)
            { trbSinglePhaseAngle.Value += 1; }
            else
            { trbSinglePhaseAngle.Value = trbSinglePhaseAngle.Minimum; }
            ShowSinglePhase(pLitUi.g_AutoScaleEach);
        }

        /// <summary>
        /// Same wheel stepping as the single-phase trackbar, applied to the cycle-image trackbar;
        /// steps past either limit are skipped.
        /// </summary>
        private void trbCycleImage_MouseWheel(object sender, MouseEventArgs e)
        {
            int increment = 0;
            try
            {
                if (e.Delta == 0) { return; }
                if (ModifierKeys == Keys.Control)
                { increment = trbCycleImage.SmallChange; }
                else
                { increment = trbCycleImage.LargeChange; }
                if (e.Delta < 0) //toward user
                {
                    if (trbCycleImage.Value >= trbCycleImage.Minimum + increment)
                    { trbCycleImage.Value -= increment; }
                }
                else if (e.Delta > 0) //away from the user
                {
                    if (trbCycleImage.Value <= trbCycleImage.Maximum - increment)
                    { trbCycleImage.Value += increment; }
                }
                ((HandledMouseEventArgs)e).Handled = true;
            }
            catch (Exception err_)
            {
                npException.pException.ProcessException(err_, true);
            }
        }

        /// <summary>
        /// Keeps the label in step with the trackbar, showing the position against
        /// g_NumBinsInCycle.
        /// </summary>
        private void trbCycleImage_ValueChanged(object sender, EventArgs e)
        {
            lblLockinSeqImage.Text = "Image #: " + trbCycleImage.Value + " of " + pLitUi.g_NumBinsInCycle;
        }

        private void btnShowCycleImage_Click(object sender, EventArgs e)
        {
            showCycleImage(pLitUi.g_AutoScaleEach);
        }

        /// <summary>
        /// Wrapping step down followed by an immediate redisplay of the selected cycle image.
        /// </summary>
        private void btnCycleImageLeft_Click(object sender, EventArgs e)
        {
            if (trbCycleImage.Value > trbCycleImage.Minimum)
            { trbCycleImage.Value -= 1; }
            else
            { trbCycleImage.Value = trbCycleImage.Maximum; }
            showCycleImage(pLitUi.g_AutoScaleEach);
        }

        /// <summary>
        /// Wrapping step up followed by an immediate redisplay.
        /// </summary>
        private void btnCycleImageRight_Click(object sender, EventArgs e)
        {
            if (trbCycleImage.Value < trbCycleImage.Maximum)
            { trbCycleImage.Value += 1; }
            else
            { trbCycleImage.Value = trbCycleImage.Minimum; }
            showCycleImage(pLitUi.g_AutoScaleEach);
        }


        /// <summary>
        /// The two radio buttons choose which image the update uses, stored through
        /// SetIni_UpdateImage.
        /// </summary>
        private void radUpdateSingle_Click(object sender, EventArgs e)
        {
            pLitUi.SetIni_UpdateImage(pLitUi.E_UpdateImage.single);
        }

        private void radUpdateAmplitude_Click(object sender, EventArgs e)
        {
            pLitUi.SetIni_UpdateImage(pLitUi.E_UpdateImage.amplitude);
        }

        /// <summary>
        /// Toggles from the stored flag rather than the check box state, so the setting flips on
        /// each click.
        /// </summary>
        private void chkUpdatePhase_Click(object sender, EventArgs e)
        {
            pLitUi.SetIni_UpdatePhase(!pLitUi.g_UpdatePhase);
        }


        /// <summary>
        /// The menu item and the button both toggle the same stored flag.
        /// </summary>
        private void mnuLargeImageSize_Click(object sender, EventArgs e)
        {
            pLitUi.SetIni_LargeImageSize(!pLitUi.g_LargeImageSize);
        }

        private void btnLargeImageSize_Click(object sender, EventArgs e)
        {
            pLitUi.SetIni_LargeImageSize(!pLitUi.g_LargeImageSize);
        }


        #region Tool methods
        // DISPLAY REGION TOOLS METHODS

        public void SetDisplayTool(pLitUi.E_SelectedTool newTool_)
        {
            // Switches the active display tool. Every case first unchecks all tool buttons and
            // cancels any interaction in progress, then records the tool in g_SelectedTool, checks
            // its button and sets the panel cursor.
            try
            {
                switch (newTool_)
                {
                    case pLitUi.E_SelectedTool.pointer:
                        uncheckAllCheckableButtons();
                        pLitUi.CancelNonIdleInteraction();
                        pLitUi.g_SelectedTool = pLitUi.E_SelectedTool.pointer;
                        btnPointer.Checked = true;
                        panDisplay.Cursor = Cursors.Default;
                        pLitUi.EnableRegInteraction(MIL.M_ENABLE);
                        break;
                    case pLitUi.E_SelectedTool.point:
                        // Drawing tools start only if checkForMaxRegions returns false; otherwise
                        // nothing changes and the previous tool stays selected and checked.
                        if (!checkForMaxRegions())
                        {
                            uncheckAllCheckableButtons();
                            pLitUi.CancelNonIdleInteraction();
                            pLitUi.InteractivePointCreation();
                            pLitUi.g_SelectedTool = pLitUi.E_SelectedTool.point;
                            btnPoint.Checked = true;
                            panDisplay.Cursor = Cursors.Default;
                            pLitUi.EnableRegInteraction(MIL.M_ENABLE);
                        }
                        break;
                    case pLitUi.E_SelectedTool.line:
                        if (!checkForMaxRegions())
                        {
                            uncheckAllCheckableButtons();
                            pLitUi.CancelNonIdleInteraction();
                            pLitUi.InteractiveLineCreation();
                            pLitUi.g_SelectedTool = pLitUi.E_SelectedTool.line;
                            btnLine.Checked = true;
                            panDisplay.Cursor = Cursors.Default;
                            pLitUi.EnableRegInteraction(MIL.M_ENABLE);
                        }
                        break;
                    case pLitUi.E_SelectedTool.rectangle:
                        if (!checkForMaxRegions())
                        {
                            uncheckAllCheckableButtons();
                            pLitUi.CancelNonIdleInteraction();
                            pLitUi.InteractiveRectangleCreation();
                            pLitUi.g_SelectedTool = pLitUi.E_SelectedTool.rectangle;
                            btnRectangle.Checked = true;
                            panDisplay.Cursor = Cursors.Default;
                            pLitUi.EnableRegInteraction(MIL.M_ENABLE);
                        }
                        break;
                    case pLitUi.E_SelectedTool.ellipse:
                        if (!checkForMaxRegions())
                        {
                            uncheckAllCheckableButtons();
                            pLitUi.CancelNonIdleInteraction();
                            pLitUi.InteractiveEllipseCreation();
                            pLitUi.g_SelectedTool = pLitUi.E_SelectedTool.ellipse;
                            btnEllipse.Checked = true;
                            panDisplay.Cursor = Cursors.Default;
                            pLitUi.EnableRegInteraction(MIL.M_ENABLE);
                        }
                        break;
                    case pLitUi.E_SelectedTool.polyline:
                        if (!checkForMaxRegions())
                        {
                            uncheckAllCheckableButtons();
                            pLitUi.CancelNonIdleInteraction();
                            pLitUi.InteractivePolylineCreation();
                            pLitUi.g_SelectedTool = pLitUi.E_SelectedTool.polyline;
                            btnPolyline.Checked = true;
                            panDisplay.Cursor = Cursors.Default;
                            pLitUi.EnableRegInteraction(MIL.M_ENABLE);
                        }
                        break;
                    case pLitUi.E_SelectedTool.polygon:
                        if (!checkForMaxRegions())
                        {
                            uncheckAllCheckableButtons();
                            pLitUi.CancelNonIdleInteraction();
                            pLitUi.InteractivePolygonCreation();
                            pLitUi.g_SelectedTool = pLitUi.E_SelectedTool.polygon;
                            btnPolygon.Checked = true;
                            panDisplay.Cursor = Cursors.Default;
                            pLitUi.EnableRegInteraction(MIL.M_ENABLE);
                        }
                        break;
                    case pLitUi.E_SelectedTool.zoomIn:
                        uncheckAllCheckableButtons();
                        pLitUi.CancelNonIdleInteraction();
                        pLitUi.g_SelectedTool = pLitUi.E_SelectedTool.zoomIn;
                        btnZoomIn.Checked = true;
                        // The zoom cursor is loaded from the Cursors folder under the startup
                        // path. Region interaction is turned off while zoom-in is active; the
                        // pointer and drawing tools turn it back on.
                        panDisplay.Cursor = new Cursor(Application.StartupPath + @"\Cursors\magnify-glass.cur");
                        pLitUi.EnableRegInteraction(MIL.M_DISABLE);
                        break;
                    case pLitUi.E_SelectedTool.zoomOut:
                        uncheckAllCheckableButtons();
                        pLitUi.CancelNonIdleInteraction();
                        // Zoom out and full zoom out run once and then fall back to the pointer
                        // tool, so g_SelectedTool never holds either of these values.
                        clickToZoomOut();
                        pLitUi.g_SelectedTool = pLitUi.E_SelectedTool.pointer;
                        btnPointer.Checked = true;
                        panDisplay.Cursor = Cursors.Default;
                        pLitUi.EnableRegInteraction(MIL.M_ENABLE);
                        break;
                    case pLitUi.E_SelectedTool.zoomOutFull:
                        uncheckAllCheckableButtons();
                        pLitUi.CancelNonIdleInteraction();
                        zoomPanOutFull();
                        pLitUi.g_SelectedTool = pLitUi.E_SelectedTool.pointer;
                        btnPointer.Checked = true;
                        panDisplay.Cursor = Cursors.Default;
                        pLitUi.EnableRegInteraction(MIL.M_ENABLE);
                        break;
                    case pLitUi.E_SelectedTool.pan:
                        uncheckAllCheckableButtons();
                        pLitUi.CancelNonIdleInteraction();
                        pLitUi.g_SelectedTool = pLitUi.E_SelectedTool.pan;
                        btnPan.Checked = true;
                        panDisplay.Cursor = new Cursor(Application.StartupPath + @"\Cursors\open-hand.cur");
                        pLitUi.EnableRegInteraction(MIL.M_DISABLE);
                        break;
                    // Hot spot location starts a click sequence; uncheckAllCheckableButtons has
                    // just cleared the reference, edge and center flags, so the sequence begins
                    // with the reference corner prompt.
                    case pLitUi.E_SelectedTool.hotSpotLoc:
                        uncheckAllCheckableButtons();
                        pLitUi.CancelNonIdleInteraction();
                        pLitUi.g_SelectedTool = pLitUi.E_SelectedTool.hotSpotLoc;
                        btnHotSpotLoc.Checked = true;
                        panDisplay.Cursor = Cursors.Default;
                        pLitUi.EnableRegInteraction(MIL.M_DISABLE);
                        lblHotSpotLoc.Text = "click reference corner";
                        break;
                    default:
                        break;
                }
            }
            catch (Exception err_)
            {
                npException.pException.ProcessException(err_, true);
            }
        }

        /// <summary>
        /// Besides clearing every tool button, this resets the hot spot label and its three
        /// progress flags, so changing tools always abandons a partial hot spot placement.
        /// </summary>
        private void uncheckAllCheckableButtons()
        {
            btnHotSpotLoc.Checked = false;
            lblHotSpotLoc.Text = "";
            pLitUi.g_HotSpotRefSet = false;
            pLitUi.g_HotSpotEdgeSet = false;
            pLitUi.g_HotSpotCenterSet = false;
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

        // END DISPLAY REGION TOOLS METHODS
        #endregion Tool methods


        #region Mouse-display interactions

        private void panDisplay_Click(object sender, EventArgs e)
        {
            Point clickedPos = new Point();

            // The click position is taken from the cursor at the moment the event is handled and
            // converted to panel client coordinates.
            clickedPos = panDisplay.PointToClient(Cursor.Position);

            displayClicked(pLitUi.g_SelectedTool, clickedPos.X, clickedPos.Y);
        }

        /// <summary>
        /// Sends a display click to the action of the given tool; tools not listed ignore clicks.
        /// </summary>
        private void displayClicked(pLitUi.E_SelectedTool tool_, double displayX_, double displayY_)
        {
            try
            {
                switch (tool_)
                {
                    case pLitUi.E_SelectedTool.zoomIn:
                        clickToZoomIn(displayX_, displayY_);
                        break;
                    case pLitUi.E_SelectedTool.pointer:
                        // Pointer clicks fill the measurement form's fields only when that form is
                        // loaded and at least one region exists.
                        if (npMeasure.pMeasure.g_FLoaded && pLitUi.g_NumRegions > 0)
                        { npMeasure.pMeasure.g_Form.SetClickFields(); }
                        break;
                    case pLitUi.E_SelectedTool.hotSpotLoc:
                        hotSpotLocClick(displayX_, displayY_);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception err_)
            {
                npException.pException.ProcessException(err_, true);
            }
        }

        /// <summary>
        /// On each move, updates the position and value readout, drags the view while panning,
        /// shows the cursor distance on the measurement form when the first region is a point, and
        /// during hot spot placement reshapes a line or rectangle region to follow the cursor.
        /// </summary>
        private void panDisplay_MouseMove(object sender, MouseEventArgs e)
        {
            double displayScale = 0;
            double displayOffsetX = 0;
            double displayOffsetY = 0;
            int displayClickX = 0;
            int displayClickY = 0;

            bool regIsRect = false;
            bool regIsLine = false;

            try
            {
                // The readout is updated on every move, whatever tool is selected.
                processMouseMove(System.Convert.ToInt32(e.Location.X), System.Convert.ToInt32(e.Location.Y));

                // Panning follows the cursor only while the left button is held.
                if (pLitUi.g_SelectedTool == pLitUi.E_SelectedTool.pan && e.Button == MouseButtons.Left)
                { panMouseMove(e.Location); }

                if (npMeasure.pMeasure.g_FLoaded)
                {
                    if (pLitUi.g_NumRegions > 0)
                    {
                        // Only region index 0 of g_glSingleReg is examined; the distance message
                        // shows only when it is a point, and is hidden otherwise or when no
                        // regions exist.
                        if (npMeasure.pMeasure.g_Form.IsRegionPoint(pLitUi.g_glSingleReg , 0))
                        {
                            //calculate click pos (only working for selected 1x zoom state atm
                            MIL.MdispInquire(pLitUi.g_milDisplay, 6605L, ref displayScale);
                            MIL.MdispInquire(pLitUi.g_milDisplay, 6603L, ref displayOffsetX);
                            MIL.MdispInquire(pLitUi.g_milDisplay, 6604L, ref displayOffsetY);

                            // Converts display pixels to image pixels. Example: e.X 100, scale 2,
                            // offset 50 gives 100 / 2 + 50 - 0.5 = 99.5, which Math.Round's
                            // default midpoint-to-even rule turns into 100.
                            displayClickX = (int)(Math.Round((e.X / displayScale) + displayOffsetX - 0.5));
                            displayClickY = (int)(Math.Round((e.Y / displayScale) + displayOffsetY - 0.5));

                            npMeasure.pMeasure.g_Form.DisplayCursorDistanceFromRegion(displayClickX, displayClickY, pLitUi.g_glSingleReg, 0);
                            npMeasure.pMeasure.g_Form.ShowRegionMsg(true);
                        }
                        else
                        {
                            npMeasure.pMeasure.g_Form.ShowRegionMsg(false);
                        }
                    }
                    else
                    {
                        npMeasure.pMeasure.g_Form.ShowRegionMsg(false);
                    }
                }

                //region aligning if creating hot spot
                if (pLitUi.g_NumRegions > 0 && pLitUi.g_SelectedTool == pLitUi.E_SelectedTool.hotSpotLoc)
                {
                    // Line and rectangle shape is checked only while placing a hot spot with at
                    // least one region; otherwise both flags stay false and the alignment below is
                    // skipped.
                    regIsLine = isRegionLine(pLitUi.g_glSingleReg, 0);
                    regIsRect = isRegionRect(pLitUi.g_glSingleReg, 0);
                }

                if (regIsRect || regIsLine)
                {
                    //calculate click pos (only working for selected 1x zoom state atm
                    MIL.MdispInquire(pLitUi.g_milDisplay, 6605L, ref displayScale);
                    MIL.MdispInquire(pLitUi.g_milDisplay, 6603L, ref displayOffsetX);
                    MIL.MdispInquire(pLitUi.g_milDisplay, 6604L, ref displayOffsetY);

                    displayClickX = (int)(Math.Round((e.X / displayScale) + displayOffsetX - 0.5));
                    displayClickY = (int)(Math.Round((e.Y / displayScale) + displayOffsetY - 0.5));

                    // The progress flags pick the step: after the reference corner and before the
                    // edge, a line region follows the cursor; after the edge and before the
                    // center, a rectangle region does.
                    if (pLitUi.g_HotSpotRefSet && !pLitUi.g_HotSpotEdgeSet && !pLitUi.g_HotSpotCenterSet)
                    {
                        if (regIsLine)
                        { alterLine(displayClickX, displayClickY); }
                    }
                    else if (pLitUi.g_HotSpotRefSet && pLitUi.g_HotSpotEdgeSet && !pLitUi.g_HotSpotCenterSet)
                    {
                        if (regIsRect)
                        { alterRect(displayClickX, displayClickY); }
                    }
                }

            }
            catch (Exception err_)
            {
                npException.pException.ProcessException(err_, true);
            }
        }

        /// <summary>
        /// Turns a display position into image coordinates and shows them with the calibrated pixel
        /// value at that point. Positions outside the calibrated image leave both labels and the
        /// stored position unchanged.
        /// </summary>
        private void processMouseMove(int dispX_, int dispY_)
        {
            double displayScale = 0;
            double imageX = 0;
            double imageY = 0;
            double displayOffsetX = 0;
            double displayOffsetY = 0;
            double pixelValDbl = 0;
            ushort[] pixelVal = new ushort[1];

            try
            {
                //get display scale for determining image pos
                MIL.MdispInquire(pLitUi.g_milDisplay, 6605L, ref displayScale);

                //get display offset for determining image pos when zoomed in
                MIL.MdispInquire(pLitUi.g_milDisplay, 6603L, ref displayOffsetX);
                MIL.MdispInquire(pLitUi.g_milDisplay, 6604L, ref displayOffsetY);

                // Example: display X 300 at scale 2 with offset 40 gives 300 / 2 + 40 = 190 in
                // image pixels.
                imageX = (dispX_ / displayScale) + displayOffsetX;
                imageY = (dispY_ / displayScale) + displayOffsetY;

                // Bounds use the calibrated image size, which guards the single-pixel read from
                // going outside the buffer.
                if (imageX >= 0 && imageX < nuCal.uCal.g_ImageSizeX && imageY >= 0 && imageY < nuCal.uCal.g_ImageSizeY)
                {
                    //get pixel value
                    MIL.MbufGet2d(pLitUi.g_milDispImageU16, (long)imageX, (long)imageY, 1, 1, pixelVal);

                    //show position of mouse on display
                    lblCursorPosition.Text = System.Math.Truncate(imageX) + "," + System.Math.Truncate(imageY);

                    //remove calibration offset
                    pixelValDbl = pixelVal[0] - nuCal.uCal.g_16Bit0;

                    //update the label with the value scaled by the calibration resolution
                    lblCursorVal.Text = string.Format("{0:0.00}", pixelValDbl / nuCal.uCal.g_16BitResolution);
     
                    // Display rather than image coordinates are stored, so a later replay
                    // recomputes the image position against whatever scale and offset are current
                    // then.
                    p_CursorPixelX = dispX_;    // Store the current pixel values
                    p_CursorPixelY = dispY_;
                }
            }
            catch (Exception err_)
            {
                npException.pException.ProcessException(err_, true);
            }
        }

        /// <summary>
        /// Repeats the readout for the last valid cursor position, refreshing the labels when the
        /// image or view changes without any mouse movement.
        /// </summary>
        private void processMousePosition()
        {
            processMouseMove(p_CursorPixelX, p_CursorPixelY);
        }

        private void panDisplay_MouseDown(object sender, MouseEventArgs e)
        {
            // Both the pan and pointer tools start a pan on mouse down; the drag itself only
            // follows the cursor while the pan tool is selected.
            if (pLitUi.g_SelectedTool == pLitUi.E_SelectedTool.pan || pLitUi.g_SelectedTool == pLitUi.E_SelectedTool.pointer)
            { panMouseDown(e.Location); }
        }

        #endregion Mouse-display interactions


        /// <summary>
        /// Each of these buttons flips its stored flag through the matching SetIni_ setter rather
        /// than reading the button's own state.
        /// </summary>
        private void btnRegColorBlack_Click(object sender, EventArgs e)
        {
            pLitUi.SetIni_RegColorBlack(!pLitUi.g_RegColorBlack);
        }

        private void btnShowScaleLegend_Click(object sender, EventArgs e)
        {
            pLitUi.SetIni_ShowScaleLegend(!pLitUi.g_ShowScaleLegend,true);
        }

        private void btnShowCenter_Click(object sender, EventArgs e)
        {
            pLitUi.SetIni_ShowCenter(!pLitUi.g_ShowCenter,true);
        }
        private void btnMeasure_Click(object sender, EventArgs e)
        {
            // Opens the measurement form with uMain.VUi passed to Showform.
            npMeasure.pMeasure.Showform(uMain.VUi);
        }
        #endregion Completed Methods and Events

    }
}
