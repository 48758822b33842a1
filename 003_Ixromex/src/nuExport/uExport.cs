using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using Ixromex.npException;
using Ixromex.nuUtility;

namespace Ixromex.nuExport
{
    /// <summary>
    /// Pictures of the thermal image and of windows, saved as image files (the format follows
    /// the extension) or drawn on a printed page. Windows are drawn with Control.DrawToBitmap.
    /// </summary>
    static class uExport
    {
        // Windows whose contents are exported.
        public enum E_Form { vUi, vVidCam, vLitUi, vLitPhase, vLitDepth, vETable, vTsReview, vTsHistory, vHisto, vLineProf, vStripChart, vOverUi, vPosBlocks, vInstIv }

        // Size of the .jpg thumbnail written next to a saved thermal image.
        private const int THUMBNAIL_WIDTH = 160;
        private const int THUMBNAIL_HEIGHT = 120;

        /// <summary>
        /// The thermal image of the main window with its palette bar and scale, and with
        /// includeData_ the region data grid below it. With print_ it is drawn on the page of e_,
        /// otherwise saved as filename_. Returns true on success.
        /// </summary>
        public static bool ExportImage(bool includeData_, string filename_, bool print_, PrintPageEventArgs e_ = null)
        {
            Bitmap display = null;
            Bitmap palette = null;
            Bitmap scale = null;
            Bitmap grid = null;
            Bitmap result = null;
            Graphics gr = null;
            int width = 0;
            int height = 0;

            try
            {
                display = getControlImage(uMain.VUi, "panDisplay");
                scale = getControlImage(uMain.VUi, "picPaletteScale");
                palette = getControlImage(uMain.VUi, "picPalette");
                if (includeData_)
                {
                    // Widened for the picture to the width of all its columns, then put back.
                    DataGridView dgv = (DataGridView)uMain.VUi.Controls.Find("dgvDataGrid", true)[0];
                    int shownWidth = dgv.Width;
                    int gridWidth = dgv.Width - dgv.ClientSize.Width + SystemInformation.VerticalScrollBarWidth;
                    foreach (DataGridViewColumn column in dgv.Columns) gridWidth += column.Width;
                    dgv.Width = gridWidth;
                    grid = getControlImage(uMain.VUi, "dgvDataGrid");
                    dgv.Width = shownWidth;
                }

                width = display.Width + (scale != null ? scale.Width : 0) + (palette != null ? palette.Width : 0);
                height = Math.Max(display.Height, palette != null ? palette.Height : 0);
                if (grid != null)
                {
                    width = Math.Max(width, grid.Width);
                    height += grid.Height;
                }

                result = new Bitmap(width, height);
                gr = Graphics.FromImage(result);
                gr.Clear(Color.White);
                gr.DrawImage(display, 0, 0, display.Width, display.Height);
                if (palette != null) gr.DrawImage(palette, display.Width, 0, palette.Width, palette.Height);
                if (scale != null) gr.DrawImage(scale, display.Width + (palette != null ? palette.Width : 0), 0, scale.Width, scale.Height);
                if (grid != null) gr.DrawImage(grid, 0, height - grid.Height, grid.Width, grid.Height);

                if (print_) printImage(result, e_);
                else SaveFileFormat(filename_, result);
                return true;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
                return false;
            }
            finally
            {
                if (gr != null) gr.Dispose();
                foreach (Bitmap bmp in new Bitmap[] { display, palette, scale, grid, result })
                {
                    if (bmp != null) bmp.Dispose();
                }
            }
        }

        // Saves the whole primary screen.
        public static void ExportScreenshot(string filename_)
        {
            Rectangle bounds = Screen.PrimaryScreen.Bounds;

            try
            {
                using (Bitmap bmp = new Bitmap(bounds.Width, bounds.Height))
                {
                    using (Graphics gr = Graphics.FromImage(bmp))
                    {
                        gr.CopyFromScreen(bounds.Location, Point.Empty, bounds.Size);
                    }
                    SaveFileFormat(filename_, bmp);
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// The client area of form_ (the window of kind formType_), saved as filename_ or, with
        /// print_, drawn on the page of e_.
        /// </summary>
        public static void ExportFormContents(string filename_, E_Form formType_, Form form_, bool print_, PrintPageEventArgs e_)
        {
            Form form = form_ != null ? form_ : getForm(formType_);

            try
            {
                using (Bitmap bmp = getClientImage(form, new Rectangle(Point.Empty, form.ClientSize)))
                {
                    if (print_) printImage(bmp, e_);
                    else SaveFileFormat(filename_, bmp);
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Picture of the part of a window given by the position and size of one of its controls
        /// (callers pass e.g. the display panel's Left, Top, Width and Height). The control with
        /// exactly these bounds is drawn; without one the rectangle is taken from the client area.
        /// </summary>
        public static Bitmap GetFormImage(E_Form formType_, int left_, int top_, int width_, int height_)
        {
            Form form = getForm(formType_);
            Rectangle bounds = new Rectangle(left_, top_, width_, height_);
            Control control = findControl(form, bounds);
            Bitmap bmp = null;

            if (control == null) return getClientImage(form, bounds);
            bmp = new Bitmap(width_, height_);
            control.DrawToBitmap(bmp, new Rectangle(0, 0, width_, height_));
            return bmp;
        }

        // Small picture of the displayed thermal image, saved as filename_ (.jpg).
        public static void CreateImageThumbnail(string filename_)
        {
            try
            {
                using (Bitmap display = getControlImage(uMain.VUi, "panDisplay"))
                using (Bitmap thumbnail = new Bitmap(THUMBNAIL_WIDTH, THUMBNAIL_HEIGHT))
                using (Graphics gr = Graphics.FromImage(thumbnail))
                {
                    gr.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                    gr.FillRectangle(Brushes.White, 0, 0, THUMBNAIL_WIDTH, THUMBNAIL_HEIGHT);
                    gr.DrawImage(display, 0, 0, THUMBNAIL_WIDTH, THUMBNAIL_HEIGHT);
                    SaveFileFormat(filename_, thumbnail);
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        // Saves the picture in the format of the file extension (.bmp, .jpg, .png, .tif, .gif).
        public static void SaveFileFormat(string filename_, Image image_)
        {
            ImageFormat format = ImageFormat.Png;

            switch (Path.GetExtension(filename_).ToLowerInvariant())
            {
                case ".bmp": format = ImageFormat.Bmp; break;
                case ".jpg":
                case ".jpeg": format = ImageFormat.Jpeg; break;
                case ".tif":
                case ".tiff": format = ImageFormat.Tiff; break;
                case ".gif": format = ImageFormat.Gif; break;
            }
            uUtility.MakeSureDirectoryExists(Path.GetDirectoryName(filename_));
            // Through a FileStream, so the file name is taken the way the program's other files are.
            using (FileStream file = new FileStream(filename_, FileMode.Create, FileAccess.Write)) image_.Save(file, format);
        }

        //--------------------------------------------------------------------

        private static Form getForm(E_Form formType_)
        {
            switch (formType_)
            {
                case E_Form.vVidCam: return npVidUi.pVidUi.g_Form;
                case E_Form.vLitUi: return npLitUi.pLitUi.g_Form;
                case E_Form.vLitPhase: return npLitPhase.pLitPhase.g_Form;
                case E_Form.vLitDepth: return npLitDepth.pLitDepth.g_Form;
                case E_Form.vETable: return npETable.pETable.g_Form;
                case E_Form.vTsReview: return npTsReview.pTsReview.g_Form;
                case E_Form.vTsHistory: return npTsHist.pTsHist.g_Form;
                case E_Form.vHisto: return npHisto.pHisto.g_Form;
                case E_Form.vLineProf: return npLineProf.pLineProf.g_Form;
                case E_Form.vStripChart: return npStripChart.pStripChart.g_Form;
                case E_Form.vOverUi: return npOverUi.pOverUi.g_Form;
                case E_Form.vPosBlocks: return npPosBlocks.pPosBlocks.g_Form;
                case E_Form.vInstIv: return npInstIv.pInstIv.g_Form;
                default: return uMain.VUi;
            }
        }

        private static Control findControl(Control parent_, Rectangle bounds_)
        {
            Control found = null;

            foreach (Control child in parent_.Controls)
            {
                if (child.Bounds == bounds_) return child;
                found = findControl(child, bounds_);
                if (found != null) return found;
            }
            return null;
        }

        // Picture of the named control of the form, or null when the form has no such control.
        private static Bitmap getControlImage(Form form_, string name_)
        {
            Control[] found = form_.Controls.Find(name_, true);
            Bitmap bmp = null;

            if (found.Length == 0 || found[0].Width <= 0 || found[0].Height <= 0) return null;
            bmp = new Bitmap(found[0].Width, found[0].Height);
            found[0].DrawToBitmap(bmp, new Rectangle(0, 0, bmp.Width, bmp.Height));
            return bmp;
        }

        // Draws the whole window and cuts out a rectangle given in client coordinates.
        private static Bitmap getClientImage(Form form_, Rectangle clientRect_)
        {
            Point clientOrigin = form_.PointToScreen(Point.Empty);
            Rectangle source = clientRect_;

            source.Offset(clientOrigin.X - form_.Left, clientOrigin.Y - form_.Top);
            using (Bitmap window = new Bitmap(form_.Width, form_.Height))
            {
                form_.DrawToBitmap(window, new Rectangle(0, 0, form_.Width, form_.Height));
                return window.Clone(Rectangle.Intersect(source, new Rectangle(0, 0, form_.Width, form_.Height)), window.PixelFormat);
            }
        }

        // Fits the picture into the page margins, keeping its aspect ratio.
        private static void printImage(Image image_, PrintPageEventArgs e_)
        {
            Rectangle margins = e_.MarginBounds;
            float ratio = Math.Min((float)margins.Width / image_.Width, (float)margins.Height / image_.Height);

            e_.Graphics.DrawImage(image_, margins.Left, margins.Top, image_.Width * ratio, image_.Height * ratio);
        }
    }
}
