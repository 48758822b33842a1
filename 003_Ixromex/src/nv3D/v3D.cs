/*
 * Renders the current 16-bit final image as a shaded 3D surface in a resizable tool window, and
 * keeps the window's size, position and open state in shared p3D fields. Loading sets the bounds
 * from remembered or minimum values and then sets p3D.g_FLoaded; closing stores the bounds and
 * clears the flag. Resizing after load and moving either slider both redraw through Draw3DImage.
 * Draw3DImage copies the pixels out of the MIL buffer into a fresh bitmap, and drawSurface
 * samples, projects and paints the grid onto it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Matrox.MatroxImagingLibrary;
using Ixromex.np3D;
using Ixromex.npException;
using Ixromex.npUserPref;
using Ixromex.nuCal;
using Ixromex.nuImage;
using Ixromex.nuPalette;
using Ixromex.nuUtility;

namespace Ixromex.nv3D
{
    /// <summary>
    /// 3D view: the current thermal image drawn as a surface whose height and shade follow the
    /// temperature between the palette's minimum and maximum.
    /// </summary>
    internal partial class v3D : Form
    {
        // Largest number of surface cells across the image; larger images are sampled down.
        private const int GRID_MAX = 80;

        public v3D()
        {
            InitializeComponent();
            this.Text = "3D View";
            this.ShowInTaskbar = false;
        }

        private void v3D_Load(object sender, EventArgs e)
        {
            try
            {
                // KeyPreview lets the form see key events before the focused child, so keys still
                // reach uUtility when a slider has focus.
                this.KeyPreview = true;
                setFormSizeAndLocation();
                // Set only after sizing, because setting Height and Width raises Resize, and
                // v3D_Resize must not draw before load has finished.
                p3D.g_FLoaded = true;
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
                // The remembered size is used only when remembering is on and both saved
                // dimensions reach the minimum; otherwise the window opens at the minimum size.
                if (pUserPref.g_RemWindowLocAndSize && p3D.g_WindowHeight >= p3D.HEIGHT_MIN && p3D.g_WindowWidth >= p3D.WIDTH_MIN)
                {
                    this.Height = p3D.g_WindowHeight;
                    this.Width = p3D.g_WindowWidth;
                }
                else
                {
                    this.Height = p3D.HEIGHT_MIN;
                    this.Width = p3D.WIDTH_MIN;
                }
                // This check runs after the size is set, because it uses this.Height and
                // this.Width to require that the whole window fit within the main window's Height
                // and Width.
                if (pUserPref.g_RemWindowLocAndSize &&
                    p3D.g_WindowTop >= 0 && p3D.g_WindowLeft >= 0 &&
                    p3D.g_WindowTop <= uMain.VUi.Height - this.Height &&
                    p3D.g_WindowLeft <= uMain.VUi.Width - this.Width)
                {
                    this.Top = p3D.g_WindowTop;
                    this.Left = p3D.g_WindowLeft;
                }
                else
                {
                    // Fallback position: the client point at the right edge of the main window's
                    // slider panel, converted to screen coordinates.
                    this.Location = uMain.VUi.PointToScreen(new Point(uMain.VUi.IpanSlider_Left + uMain.VUi.IpanSlider_Width, uMain.VUi.IpanSlider_Top));
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        private void v3D_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The bounds are read in FormClosing, while the form still has them;
            // setFormSizeAndLocation restores them on the next load.
            p3D.g_WindowTop = this.Top;
            p3D.g_WindowLeft = this.Left;
            p3D.g_WindowHeight = this.Height;
            p3D.g_WindowWidth = this.Width;
        }

        private void v3D_FormClosed(object sender, FormClosedEventArgs e)
        {
            p3D.g_FLoaded = false;
        }

        private void v3D_KeyDown(object sender, KeyEventArgs e)
        {
            uUtility.KeyIsDown(e);
        }

        private void v3D_KeyPress(object sender, KeyPressEventArgs e)
        {
            uUtility.KeyIsPress(e);
        }

        private void v3D_Resize(object sender, EventArgs e)
        {
            // A minimized form reports a tiny size, so returning early stops the clamps below from
            // resizing it and skips a redraw.
            if (this.WindowState == FormWindowState.Minimized) { return; }
            if (this.Height < p3D.HEIGHT_MIN) { this.Height = p3D.HEIGHT_MIN; }
            if (this.Width < p3D.WIDTH_MIN) { this.Width = p3D.WIDTH_MIN; }
            if (p3D.g_FLoaded) { Draw3DImage(); }
        }

        private void trbView_Scroll(object sender, EventArgs e)
        {
            Draw3DImage();
        }

        /// <summary>
        /// Draws the current image as a shaded surface, far cells first so nearer ones cover them.
        /// </summary>
        public void Draw3DImage()
        {
            MIL_INT sizeX = 0;
            MIL_INT sizeY = 0;
            ushort[,] data;
            Bitmap bmp = null;

            try
            {
                // The client area can be zero wide or high, but Bitmap needs positive dimensions.
                int w = Math.Max(1, picDisplay.ClientSize.Width);
                int h = Math.Max(1, picDisplay.ClientSize.Height);
                bmp = new Bitmap(w, h);
                using (Graphics gr = Graphics.FromImage(bmp))
                {
                    gr.Clear(Color.Black);
                    // With no image buffer, or a zero resolution (the divisor in drawSurface), the
                    // display stays black.
                    if (uImage.g_milFinalU16 != MIL.M_NULL && uCal.g_16BitResolution != 0)
                    {
                        MIL.MbufInquire(uImage.g_milFinalU16, MIL.M_SIZE_X, ref sizeX);
                        MIL.MbufInquire(uImage.g_milFinalU16, MIL.M_SIZE_Y, ref sizeY);
                        data = new ushort[(long)sizeY, (long)sizeX];
                        MIL.MbufGet(uImage.g_milFinalU16, data);
                        drawSurface(gr, data, (int)(long)sizeX, (int)(long)sizeY, w, h);
                    }
                }
                // The old bitmap is disposed before the new one replaces it; if anything throws
                // first, bmp is disposed in the catch instead.
                picDisplay.Image?.Dispose();
                picDisplay.Image = bmp;
            }
            catch (Exception ex)
            {
                bmp?.Dispose();
                pException.ProcessException(ex, true);
            }
        }

        private void drawSurface(Graphics gr_, ushort[,] data_, int sizeX_, int sizeY_, int w_, int h_)
        {
            // This guard keeps nx and ny at 2 or more, so the divisions by nx - 1 and ny - 1 below
            // never divide by zero.
            if (sizeX_ < 2 || sizeY_ < 2) { return; }

            // Rounds up so that neither side exceeds GRID_MAX cells; for example, 640x480 gives
            // step (640+79)/80 = 8, nx = 639/8+1 = 80 and ny = 479/8+1 = 60.
            int step = Math.Max(1, (Math.Max(sizeX_, sizeY_) + GRID_MAX - 1) / GRID_MAX);
            int nx = (sizeX_ - 1) / step + 1;
            int ny = (sizeY_ - 1) / step + 1;

            // Temperatures in degrees C, scaled between the palette limits (or the image's own
            // limits when the palette range is empty).
            double[,] t = new double[ny, nx];
            double tMin = double.MaxValue, tMax = double.MinValue;
            for (int j = 0; j < ny; j++)
            {
                for (int i = 0; i < nx; i++)
                {
                    // Converts a raw count to degrees; for example, g_16Bit0 = 1000 and resolution
                    // 50 turn a raw 3500 into 50.
                    t[j, i] = (data_[j * step, i * step] - uCal.g_16Bit0) / (double)uCal.g_16BitResolution;
                    tMin = Math.Min(tMin, t[j, i]);
                    tMax = Math.Max(tMax, t[j, i]);
                }
            }
            double lo = uPalette.g_AbsMinC, hi = uPalette.g_AbsMaxC;
            if (hi <= lo) { lo = tMin; hi = tMax; }
            double range = hi - lo;
            // A flat image has tMin equal to tMax, so a range of 1 avoids dividing by zero and
            // places every point at the bottom.
            if (range <= 0) { range = 1; }

            // The slider ranges are set in the designer: rotation from -180 to 180 degrees and
            // elevation from 10 to 90.
            double az = trbRotation.Value * Math.PI / 180.0;
            double el = trbElevation.Value * Math.PI / 180.0;
            double aspect = (double)sizeY_ / sizeX_;
            double scale = Math.Min(w_, h_) * 0.8;
            PointF[,] p = new PointF[ny, nx];
            double[,] depth = new double[ny, nx];
            double[,] v = new double[ny, nx];
            for (int j = 0; j < ny; j++)
            {
                for (int i = 0; i < nx; i++)
                {
                    // The grid spans -0.5 to 0.5 across, and the rows are scaled by the aspect
                    // ratio so proportions are kept; 640x480 gives y from -0.375 to 0.375.
                    double x = i / (double)(nx - 1) - 0.5;
                    double y = (j / (double)(ny - 1) - 0.5) * aspect;
                    // Values outside lo..hi are clamped, so they sit flat on the floor or the
                    // ceiling.
                    v[j, i] = Math.Max(0, Math.Min(1, (t[j, i] - lo) / range));
                    // Rotation about the vertical axis; the rotated yr also serves as the depth
                    // used for draw order.
                    double xr = x * Math.Cos(az) - y * Math.Sin(az);
                    double yr = x * Math.Sin(az) + y * Math.Cos(az);
                    depth[j, i] = yr;
                    // Depth is squashed by sin(el), and height lifts points by up to 0.15*scale
                    // times cos(el); at 90 degrees the height term vanishes, giving a top-down
                    // map.
                    p[j, i] = new PointF((float)(w_ / 2.0 + xr * scale),
                                         (float)(h_ / 2.0 + yr * scale * Math.Sin(el) - (v[j, i] - 0.5) * 0.3 * scale * Math.Cos(el)));
                }
            }

            // Each cell is keyed by its top-left corner as j*nx+i; the last row and the last
            // column start no cell.
            List<int> cells = new List<int>();
            for (int j = 0; j < ny - 1; j++)
            {
                for (int i = 0; i < nx - 1; i++) { cells.Add(j * nx + i); }
            }
            // Cells are sorted by the depth of their top-left corner only, ascending: smaller yr
            // lies higher on screen, i.e. farther, so it is painted first and covered by nearer
            // cells.
            cells.Sort((a, b) => (depth[a / nx, a % nx]).CompareTo(depth[b / nx, b % nx]));

            using (SolidBrush brush = new SolidBrush(Color.Black))
            {
                foreach (int c in cells)
                {
                    int j = c / nx, i = c % nx;
                    // Gray is the mean of the four corner values times 255; all four at 1 give
                    // white and all at 0 give black.
                    int g = (int)(255 * (v[j, i] + v[j, i + 1] + v[j + 1, i] + v[j + 1, i + 1]) / 4.0);
                    brush.Color = Color.FromArgb(g, g, g);
                    // The corners go around the quad in order so the polygon does not cross
                    // itself.
                    gr_.FillPolygon(brush, new PointF[] { p[j, i], p[j, i + 1], p[j + 1, i + 1], p[j + 1, i] });
                }
            }
        }
    }
}
