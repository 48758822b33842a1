/*
 * Shows the overlay palette as a small tool window. A fixed grayscale bar has its own scale, and
 * beside it a second scale carries a high and a low slider that the user drags. Drag positions are
 * turned into values through p_SliderScale and handed to pLitOverlayPal for checking. Values come
 * back through the public I-members, which redraw scales and place sliders. The slider scale needs
 * a range before any slider can be placed, so Load gives it one first. The zoom buttons change
 * that range and then redraw the scale before the slider positions.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using Ixromex.nclsScale;
using Ixromex.npException;
using Ixromex.npLitOverlayPal;
using Ixromex.npUserPref;
using Ixromex.nuPalette;
using Ixromex.nuUtility;

namespace Ixromex.nvLitOverlayPal
{
    /// <summary>
    /// Palette of the lock-in thermal overlay: a grayscale bar between the slider minimum and
    /// maximum, and the two sliders that set them. pLitOverlayPal keeps the values and calls back
    /// to draw the scales and move the sliders.
    /// </summary>
    internal partial class vLitOverlayPal : Form
    {
        /// <summary>
        /// The two scales are separate. p_PaletteScale only labels the fixed bar. p_SliderScale
        /// maps slider pixel positions to values and back, so changing the slider range here leaves
        /// the bar labels as they are.
        /// </summary>
        private clsScale p_PaletteScale = new clsScale();
        private clsScale p_SliderScale = new clsScale();
        /// <summary>
        /// These hold the Y inside each slider where the left button went down. MouseMove subtracts
        /// it, so the slider edge follows the drag instead of jumping to the pointer.
        /// </summary>
        private int p_SliderHiMouseDownY;
        private int p_SliderLowMouseDownY;

        public vLitOverlayPal()
        {
            InitializeComponent();
            this.Text = "Lock-in Thermal Overlay Palette";
            this.ShowInTaskbar = false;
        }

        private void vLitOverlayPal_Load(object sender, EventArgs e)
        {
            try
            {
                // KeyPreview lets the form's key handlers see keys aimed at child controls, so the
                // shared key handling works whatever control has focus.
                this.KeyPreview = true;
                setFormLocation();
                // This marks the form as open while it is shown; FormClosed clears it again.
                pLitOverlayPal.g_FLoaded = true;

                drawPaletteBar();
                // A slider range that was never set is opened to the full temperature range.
                if (pLitOverlayPal.g_SliderScaleRangeMaxK <= pLitOverlayPal.g_SliderScaleRangeMinK)
                {
                    pLitOverlayPal.ZoomOutSliderRange();
                }
                // The scale is drawn only after the guard above, so a range that was never set is
                // widened before it is used.
                IDrawSliderScale(pLitOverlayPal.g_SliderScaleRangeMinK, pLitOverlayPal.g_SliderScaleRangeMaxK);
                pLitOverlayPal.SetIni_vLitOverlay();
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        private void setFormLocation()
        {
            try
            {
                // The saved position is used only when remembering is on and the window would fit
                // inside the main window's width and height. Otherwise the window is placed
                // against the right edge of the main window's slider panel, level with its top.
                if (pUserPref.g_RemWindowLocAndSize &&
                    pLitOverlayPal.g_WindowTop >= 0 && pLitOverlayPal.g_WindowLeft >= 0 &&
                    pLitOverlayPal.g_WindowTop <= uMain.VUi.Height - this.Height &&
                    pLitOverlayPal.g_WindowLeft <= uMain.VUi.Width - this.Width)
                {
                    this.Top = pLitOverlayPal.g_WindowTop;
                    this.Left = pLitOverlayPal.g_WindowLeft;
                }
                else
                {
                    this.Location = uMain.VUi.PointToScreen(new Point(uMain.VUi.IpanSlider_Left + uMain.VUi.IpanSlider_Width, uMain.VUi.IpanSlider_Top));
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        private void vLitOverlayPal_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The position is saved while the form still exists; FormClosed only clears the open
            // flag.
            pLitOverlayPal.g_WindowTop = this.Top;
            pLitOverlayPal.g_WindowLeft = this.Left;
        }

        private void vLitOverlayPal_FormClosed(object sender, FormClosedEventArgs e)
        {
            pLitOverlayPal.g_FLoaded = false;
        }

        private void vLitOverlayPal_KeyDown(object sender, KeyEventArgs e)
        {
            uUtility.KeyIsDown(e);
        }

        private void vLitOverlayPal_KeyPress(object sender, KeyPressEventArgs e)
        {
            uUtility.KeyIsPress(e);
        }

        /// <summary>
        /// The overlay maps the slider range onto gray levels, black at the minimum and white at
        /// the maximum, so the bar is a plain vertical gradient.
        /// </summary>
        private void drawPaletteBar()
        {
            // Math.Max keeps the bitmap at least 1 x 1, because Bitmap rejects a zero width or
            // height.
            Bitmap bmp = new Bitmap(Math.Max(1, picPalette.Width), Math.Max(1, picPalette.Height));
            using (Graphics gr = Graphics.FromImage(bmp))
            using (LinearGradientBrush brush = new LinearGradientBrush(new Rectangle(0, 0, bmp.Width, bmp.Height), Color.White, Color.Black, LinearGradientMode.Vertical))
            {
                gr.FillRectangle(brush, 0, 0, bmp.Width, bmp.Height);
            }
            // The previous image is disposed before the new one is assigned, so repeated draws do
            // not leave bitmaps behind.
            picPalette.Image?.Dispose();
            picPalette.Image = bmp;
        }

        private void chkAutoScaleEach_Click(object sender, EventArgs e)
        {
            // AutoCheck is off in the designer, so the click does not tick the box itself. The
            // flag is flipped in pLitOverlayPal, and the box changes only when
            // IchkAutoScaleEach_Checked is set.
            pLitOverlayPal.SetIni_AutoScaleEach(!pLitOverlayPal.g_AutoScaleEach);
        }

        private void btnAutoScale_Click(object sender, EventArgs e)
        {
            pLitOverlayPal.AutoScale(true);
        }

        private void btnZoomIn_Click(object sender, EventArgs e)
        {
            // The scale is redrawn before the slider positions, because slider placement is
            // computed against the scale's current range.
            pLitOverlayPal.ZoomInSliderRange();
            IDrawSliderScale(pLitOverlayPal.g_SliderScaleRangeMinK, pLitOverlayPal.g_SliderScaleRangeMaxK);
            pLitOverlayPal.DrawCurrentSliderPositions();
        }

        private void btnZoomOut_Click(object sender, EventArgs e)
        {
            pLitOverlayPal.ZoomOutSliderRange();
            IDrawSliderScale(pLitOverlayPal.g_SliderScaleRangeMinK, pLitOverlayPal.g_SliderScaleRangeMaxK);
            pLitOverlayPal.DrawCurrentSliderPositions();
        }

        private void picSliderHi_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left) { p_SliderHiMouseDownY = e.Y; }
        }

        /// <summary>
        /// Dragging the high slider: its bottom edge marks the value. Positions off the scale are
        /// ignored.
        /// </summary>
        private void picSliderHi_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button != MouseButtons.Left) { return; }
                // Example: slider Top 28, Height 8, pressed at Y 3 and now at Y 13 gives 28 + 8 +
                // 10 = 46. That is the bottom edge moved 10 pixels down.
                int pos = picSliderHi.Top + picSliderHi.Height + (e.Y - p_SliderHiMouseDownY);
                double newVal = p_SliderScale.CalcScaleValueAtContainerLocY(picSliderScale, pos);
                // Out-of-range values are dropped, not clamped, so the slider stays where it was
                // once the pointer passes an end of the scale.
                if (newVal >= p_SliderScale.RangeMin && newVal <= p_SliderScale.RangeMax)
                {
                    // Only the maximum changes; the current minimum is passed back unchanged so
                    // the pair can be checked together.
                    pLitOverlayPal.CheckAndAssignSliderMinMaxValues(pLitOverlayPal.g_SliderMinK, newVal, uPalette.E_Slider.max, true, true);
                    pLitOverlayPal.DrawCurrentSliderPositions();
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        private void picSliderLow_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left) { p_SliderLowMouseDownY = e.Y; }
        }

        /// <summary>
        /// Dragging the low slider: its top edge marks the value.
        /// </summary>
        private void picSliderLow_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button != MouseButtons.Left) { return; }
                // Example: Top 320, pressed at Y 2 and now at Y -8 gives 320 - 10 = 310, the top
                // edge moved ten pixels up.
                int pos = picSliderLow.Top + (e.Y - p_SliderLowMouseDownY);
                double newVal = p_SliderScale.CalcScaleValueAtContainerLocY(picSliderScale, pos);
                if (newVal >= p_SliderScale.RangeMin && newVal <= p_SliderScale.RangeMax)
                {
                    // Only the minimum changes; the current maximum goes with it for the pair
                    // check.
                    pLitOverlayPal.CheckAndAssignSliderMinMaxValues(newVal, pLitOverlayPal.g_SliderMaxK, uPalette.E_Slider.min, true, true);
                    pLitOverlayPal.DrawCurrentSliderPositions();
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        #region Functions Available to other Forms

        public bool IchkAutoScaleEach_Checked { set { chkAutoScaleEach.Checked = value; } }

        public void IDrawPaletteScale(double scaleMin_, double scaleMax_)
        {
            p_PaletteScale.SetRange(scaleMin_, scaleMax_);
            p_PaletteScale.DrawScale(picPaletteScale, 2, true, 9, false);
        }

        public void IDrawSliderScale(double scaleMin_, double scaleMax_)
        {
            p_SliderScale.SetRange(scaleMin_, scaleMax_);
            p_SliderScale.DrawScale(picSliderScale, 2, true, 9, true);
        }

        public void IMoveSliderHiValue(double newValue_)
        {
            // Until a range is set the scale has nothing to map the value onto, so the call does
            // nothing.
            if (p_SliderScale.RangeInitialized)
                p_SliderScale.MoveSliderHiValue(picSliderHi, picSliderScale, newValue_);
        }

        public void IMoveSliderLowValue(double newValue_)
        {
            if (p_SliderScale.RangeInitialized)
                p_SliderScale.MoveSliderLowValue(picSliderLow, picSliderScale, newValue_);
        }

        #endregion
    }
}
