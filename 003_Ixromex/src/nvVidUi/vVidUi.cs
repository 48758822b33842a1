/*
 * Runs the video window around a MIL display in panDisplay. The combos choose the camera type and
 * index, buttons toggle capture and the large image size, a slider sets exposure, and clicks or
 * drags on the panel zoom or pan according to the selected tool. The camera, display and image
 * handles are static fields of pVidUi, which this form reads but does not allocate or free. Load
 * sets pVidUi.g_FLoaded, sizes and places the window, then has pVidUi set up the camera;
 * FormClosing stops grabbing and detaches the display while the panel still exists. Other code
 * sets the controls through the I-prefixed members.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;

using Matrox.MatroxImagingLibrary;
using Ixromex.npException;
using Ixromex.npLicense;
using Ixromex.npUserPref;
using Ixromex.npVidGeni;
using Ixromex.npVidSettings;
using Ixromex.npVidUi;
using Ixromex.nuGenicam;
using Ixromex.nuUtility;

namespace Ixromex.nvVidUi
{
    /// <summary>
    /// Video camera window: the camera choice, capture, exposure, zoom and pan of the video
    /// display, and saving, exporting and printing the displayed video image. pVidUi and uGenicam
    /// allocate the camera and the display and drive the controls back through this form.
    /// </summary>
    internal partial class vVidUi : Form
    {
        // Gap between the main window's palette scale and this window in Thermoscreen mode.
        private const int FORM_HORIZ_SPACER = 10;

        /// <summary>
        /// Current mouse tool for the display panel. MouseDown and MouseMove act on it, and only
        /// SetDisplayTool changes it, which keeps the toolbar buttons and the cursor in step with
        /// it.
        /// </summary>
        private pVidUi.E_SelectedTool p_SelectedTool = pVidUi.E_SelectedTool.pointer;
        /// <summary>
        /// Last mouse position, in panel pixels, during a pan drag. It is set on MouseDown with the
        /// pan tool and after every MouseMove, so each move pans by the distance since the previous
        /// event, not since the press.
        /// </summary>
        private Point p_PanPrevious;
        /// <summary>
        /// True only while IcboGeniType_SelectedIndex or IcboGeniIndex_SelectedIndex is assigning a
        /// selection, so the two selection handlers ignore that selection instead of passing it
        /// back to pVidUi.
        /// </summary>
        private bool p_ComboChangedByCode;

        public vVidUi()
        {
            InitializeComponent();
            this.Text = "Video Camera";
            this.ShowInTaskbar = false;
        }

        private void vVidUi_Load(object sender, EventArgs e)
        {
            try
            {
                // Lets the form see key events before the focused control does, so KeyDown and
                // KeyPress below reach uUtility whichever control has focus.
                this.KeyPreview = true;
                pVidUi.g_FLoaded = true;
                uMain.VUi.IbtnVideoCamera_Checked = true;

                // Enum.GetNames returns the names ordered by their values, and
                // cboGeniType_SelectionChangeCommitted casts the combo index straight back to
                // E_GeniType. That cast is right only while the enum values run 0, 1, 2 and so on
                // without gaps.
                foreach (string name in Enum.GetNames(typeof(uGenicam.E_GeniType)))
                {
                    cboGeniType.Items.Add(name);
                }
                // ResizeForm must come before SetFormLocation, because the saved-position check
                // there compares against this window's Height and Width.
                ResizeForm();
                SetFormLocation();

                // Allocates the selected camera and the display, and shows it in the panel.
                pVidUi.SetIni_GeniType(pVidUi.g_GeniType, false, true, true);
                pVidUi.SetIni_LargeImageSize(pVidUi.g_LargeImageSize);
            }
            catch (Exception ex)
            {
                // Exceptions go to pException.ProcessException instead of escaping the event
                // handler; the same pattern wraps every method below that touches MIL or the
                // controls.
                pException.ProcessException(ex, true);
            }
        }

        private void vVidUi_FormClosing(object sender, FormClosingEventArgs e)
        {
            // In Thermoscreen mode SetFormLocation recomputes the position from the main window on
            // every open, so only the free-floating position is stored.
            if (!pLicense.g_Thermoscreen)
            {
                pVidUi.g_WindowTop = this.Top;
                pVidUi.g_WindowLeft = this.Left;
            }
            // Stops capture first, so the settings window and the display are taken down with no
            // grab in progress.
            if (uGenicam.IsGrabbing_Vid()) { uGenicam.Set_GeniGrabbing_Vid(false); }
            if (pVidSettings.g_FLoaded) { pVidSettings.g_Form.Close(); }
            // The display lets go of the panel before the panel goes away.
            pVidUi.DisassociateMilVideoDisplayImage();
        }

        private void vVidUi_FormClosed(object sender, FormClosedEventArgs e)
        {
            // FormClosed runs after FormClosing, so g_FLoaded is still true while the closing
            // steps above run.
            pVidUi.g_FLoaded = false;
            uMain.VUi.IbtnVideoCamera_Checked = false;
        }

        private void vVidUi_KeyDown(object sender, KeyEventArgs e)
        {
            uUtility.KeyIsDown(e);
        }

        private void vVidUi_KeyPress(object sender, KeyPressEventArgs e)
        {
            uUtility.KeyIsPress(e);
        }

        #region Controls

        private void cboGeniType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Returns when the selection came from one of the I-prefixed combo setters rather than
            // from the user.
            if (p_ComboChangedByCode) { return; }
            // The combo index is used as the E_GeniType value, which relies on the name order
            // filled in Load.
            pVidUi.SetIni_GeniType((uGenicam.E_GeniType)cboGeniType.SelectedIndex, true, true, true);
        }

        private void cboGeniIndex_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (p_ComboChangedByCode) { return; }
            pVidUi.SetIni_GeniIndex(cboGeniIndex.SelectedIndex, true);
        }

        private void btnCapture_Click(object sender, EventArgs e)
        {
            // Reads the grab state from uGenicam rather than from btnCapture.Checked, so the
            // toggle follows the camera even when the button shows otherwise.
            uGenicam.Set_GeniGrabbing_Vid(!uGenicam.IsGrabbing_Vid());
        }

        private void btnLargeImageSize_Click(object sender, EventArgs e)
        {
            pVidUi.SetIni_LargeImageSize(!pVidUi.g_LargeImageSize);
        }

        private void btnPointer_Click(object sender, EventArgs e) { SetDisplayTool(pVidUi.E_SelectedTool.pointer); }
        private void btnZoomIn_Click(object sender, EventArgs e) { SetDisplayTool(pVidUi.E_SelectedTool.zoomIn); }
        private void btnZoomOut_Click(object sender, EventArgs e) { SetDisplayTool(pVidUi.E_SelectedTool.zoomOut); }
        private void btnZoomOutFull_Click(object sender, EventArgs e) { SetDisplayTool(pVidUi.E_SelectedTool.zoomOutFull); }
        private void btnPan_Click(object sender, EventArgs e) { SetDisplayTool(pVidUi.E_SelectedTool.pan); }

        /// <summary>
        /// The slider spans the exposure time from its minimum to one frame period, the same
        /// mapping pVidGeni uses to place it.
        /// </summary>
        private void trbExposure_Scroll(object sender, EventArgs e)
        {
            // Without a positive frame rate the frame period 1 / rate cannot be formed, so the
            // slider move is ignored.
            if (pVidGeni.g_AcqFrameRate <= 0) { return; }
            double eTime = (1.0 / pVidGeni.g_AcqFrameRate) * pVidGeni.EXPOSURE_TIME_MAX;
            // Linear mapping: slider 0 gives g_ExposureTimeMin and EXPOSURE_SLIDER_MAX gives
            // eTime. Taking, for illustration, frame rate 25, EXPOSURE_TIME_MAX 1000, a minimum of
            // 10 and EXPOSURE_SLIDER_MAX 100: eTime is 40, and slider value 50 gives 10 + 50 * 30
            // / 100 = 25.
            double exposure = pVidGeni.g_ExposureTimeMin + trbExposure.Value * (eTime - pVidGeni.g_ExposureTimeMin) / pVidGeni.EXPOSURE_SLIDER_MAX;
            pVidGeni.SetIni_ExposureTime(exposure, true, true);
        }

        private void mnuVideoSettings_Click(object sender, EventArgs e)
        {
            pVidSettings.Showform(this);
        }

        private void mnuGenicam_Click(object sender, EventArgs e)
        {
            pVidGeni.Showform(this);
        }

        private void mnuExport_Click(object sender, EventArgs e)
        {
            ShowExportDialog();
        }

        private void mnuPrint_Click(object sender, EventArgs e)
        {
            ShowPrintImageDialog(false);
        }

        private void mnuPrintPreview_Click(object sender, EventArgs e)
        {
            ShowPrintImageDialog(true);
        }

        private void mnuExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void panDisplay_MouseDown(object sender, MouseEventArgs e)
        {
            double zoom = 0;

            try
            {
                // Only left clicks act, and only once a display has been allocated.
                if (e.Button != MouseButtons.Left || pVidUi.g_milDisplay == MIL.M_NULL) { return; }
                // ZoomDisplay sets the X and Y factors to the same value, so X stands for both
                // here.
                MIL.MdispInquire(pVidUi.g_milDisplay, MIL.M_ZOOM_FACTOR_X, ref zoom);
                switch (p_SelectedTool)
                {
                    case pVidUi.E_SelectedTool.zoomIn:
                        // Each click doubles the zoom, for example 0.5 to 1 to 2; no upper limit
                        // is applied here.
                        ZoomDisplay(zoom * 2);
                        break;
                    // For example, with a 640-pixel-wide panel and a 1280-pixel-wide image,
                    // fullZoom is 0.5, so a click at zoom 0.8 goes to 0.5, not 0.4.
                    case pVidUi.E_SelectedTool.zoomOut:
                        // Zooming out stops at the zoom that shows the whole image.
                        ZoomDisplay(Math.Max(zoom / 2, fullZoom()));
                        break;
                    case pVidUi.E_SelectedTool.pan:
                        // Only records the starting point; the pan itself happens in MouseMove
                        // while the button stays down.
                        p_PanPrevious = e.Location;
                        break;
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Panning moves the view by the mouse movement, converted to image pixels by the zoom.
        /// </summary>
        private void panDisplay_MouseMove(object sender, MouseEventArgs e)
        {
            double zoom = 0;
            double panX = 0;
            double panY = 0;

            try
            {
                // Panning needs the pan tool, the left button held down and an allocated display.
                if (p_SelectedTool != pVidUi.E_SelectedTool.pan || e.Button != MouseButtons.Left || pVidUi.g_milDisplay == MIL.M_NULL) { return; }
                MIL.MdispInquire(pVidUi.g_milDisplay, MIL.M_ZOOM_FACTOR_X, ref zoom);
                MIL.MdispInquire(pVidUi.g_milDisplay, 6603L, ref panX); // pan x
                MIL.MdispInquire(pVidUi.g_milDisplay, 6604L, ref panY); // pan y
                // A zero zoom would divide by zero below.
                if (zoom <= 0) { return; }
                // Dragging right moves the view toward the image's left edge. At zoom 2, a
                // 10-pixel drag to the right lowers panX by 5 image pixels. The result is kept at
                // 0 or more, so the view never pans past the image's top-left corner.
                panX = Math.Max(0, panX - (e.X - p_PanPrevious.X) / zoom);
                panY = Math.Max(0, panY - (e.Y - p_PanPrevious.Y) / zoom);
                MIL.MdispPan(pVidUi.g_milDisplay, panX, panY);
                // Storing the new point makes the next move relative to this one, so one drag is
                // not applied twice.
                p_PanPrevious = e.Location;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// The zoom at which the whole image width fits the panel; 1 when there is no image.
        /// </summary>
        private double fullZoom()
        {
            MIL_INT sizeX = 0;

            if (pVidUi.g_milDispImage == MIL.M_NULL) { return 1; }
            MIL.MbufInquire(pVidUi.g_milDispImage, MIL.M_SIZE_X, ref sizeX);
            // Example: a 320-pixel-wide panel and a 640-pixel-wide image give 0.5. A width of zero
            // or less falls back to 1, as the missing image does.
            return (long)sizeX > 0 ? panDisplay.Width / (double)(long)sizeX : 1;
        }

        #endregion

        #region Functions Available to other Forms

        /// <summary>
        /// Exposes the display panel's window handle, size and position to code outside the form.
        /// </summary>
        public IntPtr IpanDisplay_Handle { get { return panDisplay.Handle; } }
        public int IpanDisplay_Width { get { return panDisplay.Width; } }
        public int IpanDisplay_Height { get { return panDisplay.Height; } }
        public int IpanDisplay_Left { get { return panDisplay.Left; } }
        public int IpanDisplay_Top { get { return panDisplay.Top; } }

        /// <summary>
        /// Write-only setters for control state. Setting Checked or Value does not raise the
        /// controls' Click or Scroll handlers, so these setters do not trigger the actions above.
        /// </summary>
        public bool IbtnCapture_Checked { set { btnCapture.Checked = value; } }
        public bool IbtnLargeImageSize_Checked { set { btnLargeImageSize.Checked = value; } }
        public bool IcmsLargeImageSize_Checked { set { cmsLargeImageSize.Checked = value; } }
        public bool ImnuVideoSettings_Checked { set { mnuVideoSettings.Checked = value; } }
        /// <summary>
        /// TrackBar.Value throws ArgumentOutOfRangeException for a value outside Minimum to
        /// Maximum, so callers must keep to the slider's range.
        /// </summary>
        public int ItrbExposure_Value { set { trbExposure.Value = value; } }

        public int IcboGeniType_SelectedIndex
        {
            set { p_ComboChangedByCode = true; cboGeniType.SelectedIndex = value; p_ComboChangedByCode = false; }
        }

        public int IcboGeniIndex_SelectedIndex
        {
            set
            {
                p_ComboChangedByCode = true;
                // An index past the listed cameras (none listed yet) leaves the list unselected.
                cboGeniIndex.SelectedIndex = value < cboGeniIndex.Items.Count ? value : -1;
                p_ComboChangedByCode = false;
            }
        }

        public void ClearGeniIndexCombo()
        {
            cboGeniIndex.Items.Clear();
        }

        public void PopulateCameraIndexCombo()
        {
            cboGeniIndex.Items.Clear();
            // A null list leaves the combo empty, and the setter below then clears the selection,
            // because any non-negative index is past the zero items.
            if (uGenicam.g_DigitizerList_Vid != null)
            {
                cboGeniIndex.Items.AddRange(uGenicam.g_DigitizerList_Vid);
            }
            // Goes through the guarded setter, so restoring the stored index does not count as a
            // user choice.
            IcboGeniIndex_SelectedIndex = pVidUi.g_GeniIndex;
        }

        /// <summary>
        /// Sizes the display panel for the small or large image size and the window around it.
        /// </summary>
        public void ResizeForm()
        {
            try
            {
                // Large size uses the full DISPLAY_WIDTH by DISPLAY_HEIGHT and small size half of
                // each. For example, 640 by 480 gives a 320 by 240 panel; integer division drops
                // an odd half pixel.
                int w = pVidUi.g_LargeImageSize ? pVidUi.DISPLAY_WIDTH : pVidUi.DISPLAY_WIDTH / 2;
                int h = pVidUi.g_LargeImageSize ? pVidUi.DISPLAY_HEIGHT : pVidUi.DISPLAY_HEIGHT / 2;
                // The panel starts just below mstVidUi and tstVidUi, whose heights are added.
                int top = mstVidUi.Height + tstVidUi.Height;

                panDisplay.SetBounds(0, top, w, h);
                // The client area holds the strips above, the panel and staVidUi below, so the
                // window fits the panel with no spare space.
                this.ClientSize = new Size(w, top + h + staVidUi.Height);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// In Thermoscreen mode the window sits beside the main window's palette scale, level with
        /// its display; otherwise it opens where it was left, or beside the slider panel.
        /// </summary>
        public void SetFormLocation()
        {
            try
            {
                if (pLicense.g_Thermoscreen)
                {
                    // PointToScreen turns the main window's client coordinates into screen
                    // coordinates, which this top-level form's Location uses.
                    this.Location = uMain.VUi.PointToScreen(new Point(uMain.VUi.IpicPaletteScale_Left + uMain.VUi.IpicPaletteScale_Width + FORM_HORIZ_SPACER, uMain.VUi.IpanDisplay_Top));
                }
                else if (pUserPref.g_RemWindowLocAndSize &&
                    pVidUi.g_WindowTop >= 0 && pVidUi.g_WindowLeft >= 0 &&
                    pVidUi.g_WindowTop <= uMain.VUi.Height - this.Height &&
                    pVidUi.g_WindowLeft <= uMain.VUi.Width - this.Width)
                {
                    // Used only when the saved position is non-negative and keeps the whole window
                    // within the main window's size. For example, with a 1000-wide main window and
                    // a 400-wide form, a saved Left of 600 is accepted and 601 is not.
                    this.Top = pVidUi.g_WindowTop;
                    this.Left = pVidUi.g_WindowLeft;
                }
                else
                {
                    // Fallback: just right of the main window's slider panel, level with its top.
                    this.Location = uMain.VUi.PointToScreen(new Point(uMain.VUi.IpanSlider_Left + uMain.VUi.IpanSlider_Width, uMain.VUi.IpanSlider_Top));
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        public void SetDisplayTool(pVidUi.E_SelectedTool newTool_)
        {
            try
            {
                if (newTool_ == pVidUi.E_SelectedTool.zoomOutFull)
                {
                    // Shows the whole image and returns to the pointer.
                    ZoomDisplay(fullZoom());
                    // Resets the pan to the image origin, so the whole image is in view at the
                    // full zoom.
                    if (pVidUi.g_milDisplay != MIL.M_NULL) { MIL.MdispPan(pVidUi.g_milDisplay, 0, 0); }
                    newTool_ = pVidUi.E_SelectedTool.pointer;
                }
                p_SelectedTool = newTool_;
                // Only the active tool's button is checked. After zoomOutFull that button is the
                // pointer, because zoomOutFull never stays selected.
                btnPointer.Checked = newTool_ == pVidUi.E_SelectedTool.pointer;
                btnZoomIn.Checked = newTool_ == pVidUi.E_SelectedTool.zoomIn;
                btnZoomOut.Checked = newTool_ == pVidUi.E_SelectedTool.zoomOut;
                btnPan.Checked = newTool_ == pVidUi.E_SelectedTool.pan;
                panDisplay.Cursor = newTool_ == pVidUi.E_SelectedTool.pan ? Cursors.Hand : Cursors.Default;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        public void ZoomDisplay(double zoomLevel_)
        {
            try
            {
                // With no display or a zoom of zero or less, the display is left as it is, but the
                // label below is still updated.
                if (pVidUi.g_milDisplay != MIL.M_NULL && zoomLevel_ > 0)
                {
                    MIL.MdispZoom(pVidUi.g_milDisplay, zoomLevel_, zoomLevel_);
                }
                // Shows zoom relative to the full-image zoom, so the full view reads 1x. For
                // example, zoom 1 with fullZoom 0.5 reads "Zoom: 2x".
                lblZoom.Text = string.Format("Zoom: {0:0.##}x", zoomLevel_ / fullZoom());
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Saves the displayed video image; the file type follows the extension (jpg, bmp, png or
        /// tif, jpg otherwise).
        /// </summary>
        public void SaveFile(string filename_)
        {
            try
            {
                // The extension is lower-cased, so .PNG and .png match alike. Any other extension,
                // or none, is written as lossy JPEG under the name as given.
                string ext = Path.GetExtension(filename_).ToLowerInvariant();
                if (ext == ".bmp") { MIL.MbufExport(filename_, MIL.M_BMP, pVidUi.g_milDispImage); }
                else if (ext == ".png") { MIL.MbufExport(filename_, MIL.M_PNG, pVidUi.g_milDispImage); }
                else if (ext == ".tif") { MIL.MbufExport(filename_, MIL.M_TIFF, pVidUi.g_milDispImage); }
                else { MIL.MbufExport(filename_, MIL.M_JPEG_LOSSY, pVidUi.g_milDispImage); }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        public void ShowExportDialog()
        {
            try
            {
                // Checks the displayed image buffer before any dialog opens.
                if (pVidUi.g_milDispImage == MIL.M_NULL)
                {
                    uUtility.ShowInfoMessage("There is no video image to export.", "Export Visual Image");
                    return;
                }
                using (SaveFileDialog dlg = new SaveFileDialog())
                {
                    dlg.Title = "Export Visual Image";
                    dlg.Filter = "JPEG (*.jpg)|*.jpg|Bitmap (*.bmp)|*.bmp|PNG (*.png)|*.png|TIFF (*.tif)|*.tif";
                    // Starts in the last export folder when it still exists; otherwise the dialog
                    // picks its default folder.
                    if (Directory.Exists(pVidUi.g_ExportDir)) { dlg.InitialDirectory = pVidUi.g_ExportDir; }
                    if (dlg.ShowDialog(this) != DialogResult.OK) { return; }
                    // Remembers the chosen folder for the next export before the image is written.
                    pVidUi.g_ExportDir = Path.GetDirectoryName(dlg.FileName);
                    SaveFile(dlg.FileName);
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Prints the displayed video image, scaled to fit the page, with or without a preview.
        /// </summary>
        public void ShowPrintImageDialog(bool showPrintPreview_)
        {
            // Fixed name in the temp folder, overwritten on each print.
            string tempFile = Path.Combine(Path.GetTempPath(), "VisualPrint.png");
            Image image = null;

            try
            {
                if (pVidUi.g_milDispImage == MIL.M_NULL)
                {
                    uUtility.ShowInfoMessage("There is no video image to print.", "Print Visual Image");
                    return;
                }
                // The MIL buffer is written to the temporary PNG and read back as a GDI+ image for
                // printing.
                MIL.MbufExport(tempFile, MIL.M_PNG, pVidUi.g_milDispImage);
                using (FileStream fs = new FileStream(tempFile, FileMode.Open, FileAccess.Read))
                {
                    // Copying into a new Bitmap separates the image from the stream, which closes
                    // at the end of this using block. GDI+ needs the source stream open for as
                    // long as an image loaded from it is in use.
                    image = new Bitmap(Image.FromStream(fs));
                }
                using (PrintDocument doc = new PrintDocument())
                {
                    // The handler runs once per page. HasMorePages is never set, so the job is one
                    // page, in the preview as well as in print.
                    doc.PrintPage += (s_, e_) =>
                    {
                        Rectangle m = e_.MarginBounds;
                        // Uses the tighter of the two ratios to keep the aspect ratio. For
                        // example, a 640 by 480 image in a 650 by 900 margin area gives min(1.016,
                        // 1.875) = 1.016, drawn 650 by 487.5 units from the top-left margin.
                        double scale = Math.Min(m.Width / (double)image.Width, m.Height / (double)image.Height);
                        e_.Graphics.DrawImage(image, m.Left, m.Top, (float)(image.Width * scale), (float)(image.Height * scale));
                    };
                    if (showPrintPreview_)
                    {
                        using (PrintPreviewDialog preview = new PrintPreviewDialog())
                        {
                            preview.Document = doc;
                            preview.ShowDialog(this);
                        }
                    }
                    else
                    {
                        using (PrintDialog dlg = new PrintDialog())
                        {
                            dlg.Document = doc;
                            // Prints only when the user confirms the print dialog.
                            if (dlg.ShowDialog(this) == DialogResult.OK) { doc.Print(); }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
            finally
            {
                // Runs after the modal preview or the print has finished using the bitmap. image
                // is still null when the method returned early or failed before loading it.
                image?.Dispose();
            }
        }

        #endregion
    }
}
