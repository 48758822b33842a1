/*
 * Shows a 16-bit monochrome MIL image buffer inside a panel through a MIL display, next to
 * standard WinForms controls that buttons change by value, maximum or checked state. On load it
 * allocates the display, the image buffer, a graphics context and a graphics list. It then binds
 * the image to the panel's window, applies display settings and installs a 65536-entry grayscale
 * LUT built from a start and an end pixel value. The drawing helpers write rectangles, blob
 * outlines, pattern results and text into the shared graphics list through the shared context. On
 * close it saves the window position, deselects the image, and frees the LUT buffers and then the
 * other MIL objects.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Matrox.MatroxImagingLibrary;

using Ixromex.nuMil;
using Ixromex.nuCal;
using Ixromex.nuImage;

using Ixromex.npTestCode;
using Ixromex.npException;
using Ixromex.npUserPref;


namespace Ixromex.nvTestCode
{
    /// <summary>
    /// Tool window that owns its MIL display, image, graphics and LUT handles for as long as it is
    /// open, and reads shared state from pTestCode, uMil, uCal and uImage.
    /// </summary>
    internal class vTestCode : System.Windows.Forms.Form
    {

        //------------------------------------------------------------------------------
        //                              I. Class Data
        //------------------------------------------------------------------------------

        // MIL
        public MIL_ID g_milU16 = MIL.M_NULL;               // Monochrome 16-bit

        /// <summary>
        /// The graphics context holds drawing settings such as color and font, and the graphics
        /// list stores what is drawn with it. Every handle starts as M_NULL so the free methods can
        /// skip objects that were never allocated.
        /// </summary>
        private MIL_ID p_gcGraphics = MIL.M_NULL;
        private MIL_ID p_glGraphics = MIL.M_NULL;
        private MIL_ID p_milDisplay = MIL.M_NULL;

        /// <summary>
        /// Red, green and blue child bands of the three-band LUT p_milLutU8, so each plane can be
        /// filled on its own by createGrayscalePalette.
        /// </summary>
        private MIL_ID p_milLutRedU8 = MIL.M_NULL;
        private MIL_ID p_milLutGreenU8 = MIL.M_NULL;
        private MIL_ID p_milLutBlueU8 = MIL.M_NULL;
        private MIL_ID p_milLutU8 = MIL.M_NULL;

        /// <summary>
        /// The title set here replaces the "Test" text that InitializeComponent assigns, so it must
        /// come after that call.
        /// </summary>
        public vTestCode()
        {
            InitializeComponent();
            this.Text = "Test Code";
            ShowInTaskbar = false;
        }

        //------------------------------------------------------------------------------
        //                                III. Events
        //------------------------------------------------------------------------------

        //------------------------------------------------------------------------------
        private void vTestCode_Load(System.Object sender, System.EventArgs e)
        {
            // The steps must run in this order: the MIL objects must exist before the graphics
            // setup, the window binding and the display controls use them, and the LUT buffers
            // must exist before the palette is written. An exception stops every later step and is
            // passed to pException.
            try
            {
                // Lets the form receive key events before the focused control does.
                KeyPreview = true;
                setFormSizeAndLocation();
                // Set while the form is open; vTestCode_FormClosed clears it again.
                pTestCode.g_FLoaded = true;

                AllocateMilBuffers();
                SetupMilGraphicsContextInteraction();
                SetupMilGraphicsContext();
                SetupMilGraphicsList();
                // Binds g_milU16 to the 640 by 480 black panel, so the image is drawn inside that
                // panel.
                SelectMilDisplayImage(panDisplay.Handle);
                SetupMilVideoDisplay();

                AllocatePalMilBuffers();
                // Initial window: pixel values up to 12000 show near black, values from 14000 show
                // white, and the values between ramp through gray.
                createGrayscalePalette(12000, 14000);

                populateControls();
                initVariables();
                initControls();
                pTestCode.SetIni_vTestCode();
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        //------------------------------------------------------------------------------
        private void setFormSizeAndLocation()
        {
            Point windowLocationWrkArea = new Point();
            Point windowLocationScreen = new Point();

            try
            {
                // The saved position is used only when the preference is on and the form still
                // fits inside the main window's size. For example, with a main window 1000 pixels
                // high and this form 868 high, any saved Top above 132 is rejected.
                if (pUserPref.g_RemWindowLocAndSize 
                    && pTestCode.g_WindowTop >= 0 
                    && pTestCode.g_WindowLeft >= 0 
                    && pTestCode.g_WindowTop <= uMain.VUi.Height - this.Height 
                    && pTestCode.g_WindowLeft <= uMain.VUi.Width - this.Width)
                {
                    this.Top = pTestCode.g_WindowTop;
                    this.Left = pTestCode.g_WindowLeft;
                }
                else
                {
                    // Fallback places the form just right of the main window's slider panel, level
                    // with its top. PointToScreen turns that point from the main window's client
                    // coordinates into the screen coordinates that Location expects.
                    windowLocationWrkArea = new Point(uMain.VUi.IpanSlider_Left + uMain.VUi.IpanSlider_Width, uMain.VUi.IpanSlider_Top);
                    windowLocationScreen = uMain.VUi.PointToScreen(windowLocationWrkArea);
                    this.Location = windowLocationScreen;
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        //------------------------------------------------------------------------------
        private void vTestCode_FormClosing(System.Object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Stores the position that setFormSizeAndLocation reads on the next load.
            pTestCode.g_WindowTop = this.Top;
            pTestCode.g_WindowLeft = this.Left;
        }

        //------------------------------------------------------------------------------
        private void vTestCode_FormClosed(Object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            pTestCode.g_FLoaded = false;
            // The image is deselected before any buffer is freed. The LUT children and parent go
            // first, then the display, the image, and the graphics context and list.
            DisassociateMilVideoDisplayImage();
            FreePalMilBuffers();
            FreeMILBuffers();
        }

        //------------------------------------------------------------------------------
        public void populateControls()
        {
            // Fills the combo box with the 20 strings "0" to "19"; initControls then selects index
            // 0.
            int i = 0;
            for (i = 0; i <= 19; i++)
            {
                cboTest.Items.Add(i.ToString());
            }
        }

        //------------------------------------------------------------------------------
        public void initVariables() { }

        //------------------------------------------------------------------------------
        public void initControls()
        {
            // Sets the starting state that the test buttons below step away from. Each of the
            // track bar, up-down and scroll bar runs from 0 to 100 and starts at 0.
            cboTest.SelectedIndex = 0;

            trbTest.Minimum = 0;
            trbTest.Maximum = 100;
            trbTest.Value = 0;

            nudTest.Minimum = 0;
            nudTest.Maximum = 100;
            nudTest.DecimalPlaces = 0;
            nudTest.Increment = 1;
            nudTest.Value = 0;

            chkTest.Checked = true;

            radTest1.Checked = true;

            hsbTest.Minimum = 0;
            hsbTest.Maximum = 100;
            hsbTest.Value = 0;

            btnTest.Checked = true;
        }

        #region MIL GRAPHICS, DISPLAY, BUFFER

        //------------------------------------------------------------------------------
        public void AllocateMilBuffers()
        {
            // None of these calls is guarded here, so a failure reaches the catch in
            // vTestCode_Load and the rest of the load steps are skipped.
            MIL.MdispAlloc(uMil.g_milSystem, MIL.M_DEFAULT, "M_DEFAULT", MIL.M_WINDOWED, ref p_milDisplay);
            // The image size comes from uCal. The buffer is cleared to 0 so the display shows
            // black until something writes into it.
            MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY, 16 + MIL.M_UNSIGNED, MIL.M_IMAGE | MIL.M_PROC | MIL.M_DISP, ref g_milU16);
            MIL.MbufClear(g_milU16, 0.0);

            MIL.MgraAlloc(uMil.g_milSystem, ref p_gcGraphics);
            MIL.MgraAllocList(uMil.g_milSystem, MIL.M_DEFAULT, ref p_glGraphics);
        }

        //------------------------------------------------------------------------------
        public void FreeMILBuffers()
        {
            // Each handle is freed only if it was allocated. The display is freed here, after
            // DisassociateMilVideoDisplayImage has already removed the image from it.
            if (p_milDisplay != MIL.M_NULL)
                MIL.MdispFree(p_milDisplay);

            if (g_milU16 != MIL.M_NULL)
                MIL.MbufFree(g_milU16);

            if (p_gcGraphics != MIL.M_NULL)
                MIL.MgraFree(p_gcGraphics);

            if (p_glGraphics != MIL.M_NULL)
                MIL.MgraFree(p_glGraphics);
        }

        //------------------------------------------------------------------------------
        public void AllocatePalMilBuffers()
        {
            try
            {
                // Three bands of 65536 by 1 unsigned 8-bit entries give one output byte per band
                // for every possible 16-bit pixel value, from 0 to 65535.
                MIL.MbufAllocColor(uMil.g_milSystem, 3, 65536, 1, 8 + MIL.M_UNSIGNED, MIL.M_LUT, ref p_milLutU8);
                MIL.MbufChildColor(p_milLutU8, MIL.M_RED, ref p_milLutRedU8);
                MIL.MbufChildColor(p_milLutU8, MIL.M_GREEN, ref p_milLutGreenU8);
                MIL.MbufChildColor(p_milLutU8, MIL.M_BLUE, ref p_milLutBlueU8);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        //------------------------------------------------------------------------------
        public void FreePalMilBuffers()
        {
            try
            {
                // The child band buffers are released before the parent LUT they were created
                // from.
                if (p_milLutBlueU8 != MIL.M_NULL)
                {
                    MIL.MbufFree(p_milLutBlueU8);
                }

                if (p_milLutGreenU8 != MIL.M_NULL)
                {
                    MIL.MbufFree(p_milLutGreenU8);
                }
                if (p_milLutRedU8 != MIL.M_NULL)
                {
                    MIL.MbufFree(p_milLutRedU8);
                }
                if (p_milLutU8 != MIL.M_NULL)
                {
                    MIL.MbufFree(p_milLutU8);
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }


        }

        //------------------------------------------------------------------------------
        public void SetupMilGraphicsContextInteraction()
        {
            try
            {
                // Applies a fixed series of numeric MIL control settings to the graphics context,
                // each set to M_DISABLE.
                MIL.MgraControl(p_gcGraphics, 1772, MIL.M_DISABLE);
                MIL.MgraControl(p_gcGraphics, 53, MIL.M_DISABLE);
                MIL.MgraControl(p_gcGraphics, 51, MIL.M_DISABLE);
                MIL.MgraControl(p_gcGraphics, 52, MIL.M_DISABLE);
                MIL.MgraControl(p_gcGraphics, 50, MIL.M_DISABLE);
                MIL.MgraControl(p_gcGraphics, 1778, MIL.M_DISABLE);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        //------------------------------------------------------------------------------
        public void SetupMilGraphicsContext()
        {
            MIL_INT inkColor = 0;

            try
            {
                // White is the default ink until a draw method sets its own color.
                inkColor = MIL.M_COLOR_WHITE;
                MIL.MgraControl(p_gcGraphics, MIL.M_COLOR, inkColor);

                MIL.MgraFont(p_gcGraphics, MIL.M_FONT_DEFAULT_SMALL);
                // Two more context settings are passed as raw numbers after the small default font
                // is chosen.
                MIL.MgraControl(p_gcGraphics, 12, 16777305);
                MIL.MgraControl(p_gcGraphics, 71, 2048);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        //------------------------------------------------------------------------------
        public void SetupMilGraphicsList()
        {
            MIL_INT inkColor = 0;

            try
            {
                inkColor = MIL.M_COLOR_WHITE;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }
        //------------------------------------------------------------------------------
        public void SelectMilDisplayImage(System.IntPtr userWindowHandle_)
        {
            try
            {
                // The window handle comes from the caller; vTestCode_Load passes
                // panDisplay.Handle.
                MIL.MdispSelectWindow(p_milDisplay, g_milU16, (MIL_WINDOW_HANDLE)userWindowHandle_);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        //------------------------------------------------------------------------------
        public void DisassociateMilVideoDisplayImage()
        {
            MIL_ID milImageTmp = MIL.M_NULL;

            try
            {
                // Does nothing when the display was never allocated, which keeps the close path
                // usable after a failed load.
                if (p_milDisplay != MIL.M_NULL)
                {
                    // Check if an image is selected in display.
                    MIL.MdispInquire(p_milDisplay, 1103, ref milImageTmp);
                    // Deselect a currently assigned image, if any.
                    if (milImageTmp != MIL.M_NULL)
                    {
                        // Passing M_NULL as the image with a zero window handle detaches the image
                        // from the display and the window.
                        MIL.MdispSelectWindow(p_milDisplay, MIL.M_NULL, MIL_WINDOW_HANDLE.Zero);
                    }
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        //------------------------------------------------------------------------------
        public void SetupMilVideoDisplay()
        {
            try
            {
                // Display settings passed as raw numbers. The second call hands the graphics-list
                // handle to the display, so this must run after AllocateMilBuffers. The last call
                // leaves control 10564 disabled, the same control that UpdateGraphics toggles.
                MIL.MdispControl(p_milDisplay, 10066, 1073741824);
                MIL.MdispControl(p_milDisplay, 10562, p_glGraphics);
                MIL.MdispControl(p_milDisplay, 10567, MIL.M_DISABLE);
                MIL.MdispControl(p_milDisplay, 3155, MIL.M_DISABLE);
                MIL.MdispControl(p_milDisplay, 3229, MIL.M_DISABLE);
                MIL.MdispControl(p_milDisplay, 3219, MIL.M_DISABLE);
                MIL.MdispControl(p_milDisplay, 10564, MIL.M_DISABLE);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        //------------------------------------------------------------------------------
        // Creates a grayscale palette: entries below the start index get the minimum
        // color code, entries above the end index the maximum, and the entries in
        // between ramp linearly from minimum to maximum.
        private unsafe void createGrayscalePalette(ushort startIndex_, ushort endIndex_)
        {
            // Hold the raw addresses of the three band planes; each stays M_NULL if the inquiry
            // returns none, and then no entry is written.
            MIL_INT rPlane = MIL.M_NULL;
            MIL_INT gPlane = MIL.M_NULL;
            MIL_INT bPlane = MIL.M_NULL;

            int llIndex = 0;
            double dIndex = 0;
            byte minLutColorCode = 0;
            byte maxRColorCode = 255;
            byte maxGBColorCode = 255;
            double divisor = 0;

            try
            {
                // make the LUT writable
                MIL.MbufControl(p_milLutRedU8, 20480, MIL.M_DEFAULT);
                MIL.MbufControl(p_milLutGreenU8, 20480, MIL.M_DEFAULT);
                MIL.MbufControl(p_milLutBlueU8, 20480, MIL.M_DEFAULT);

                // get the address of the palette planes
                MIL.MbufInquire(p_milLutRedU8, 65536, ref rPlane);
                MIL.MbufInquire(p_milLutGreenU8, 65536, ref gPlane);
                MIL.MbufInquire(p_milLutBlueU8, 65536, ref bPlane);

                // Both maxima are 255 and the minimum is 1, so the red, green and blue planes
                // always get the same byte and the LUT stays gray.
                minLutColorCode = 1;
                maxRColorCode = 255;
                maxGBColorCode = 255;

                if (rPlane != MIL.M_NULL && gPlane != MIL.M_NULL && bPlane != MIL.M_NULL)
                {
                    unsafe
                    {
                        var p_rPale = (byte*)((IntPtr)rPlane).ToPointer();
                        var p_gPale = (byte*)((IntPtr)gPlane).ToPointer();
                        var p_bPale = (byte*)((IntPtr)bPlane).ToPointer();

                        // Loop bounds are ints, so endIndex_ + 1 can reach 65536 without wrapping
                        // a ushort, and the last loop then writes nothing.
                        for (llIndex = 0; llIndex < startIndex_; llIndex++)
                        {
                            p_rPale[llIndex] = minLutColorCode;
                            p_gPale[llIndex] = minLutColorCode;
                            p_bPale[llIndex] = minLutColorCode;
                        }

                        // Math.Max keeps the divisor at least 1. When the two indices are equal,
                        // the one ramp entry gets dIndex 0 and so the minimum value.
                        divisor = Math.Max(endIndex_ - startIndex_, 1);

                        // Worked example for 12000 and 14000: the divisor is 2000, index 13000
                        // gives 1000 * 254 / 2000 + 1 = 128, index 12000 gives 1 and index 14000
                        // gives 255. Convert.ToByte rounds the double to the nearest byte and the
                        // values stay in the range 1 to 255. If endIndex_ is below startIndex_
                        // this loop does not run, and the next loop turns every entry above
                        // endIndex_ to 255.
                        for (llIndex = startIndex_; llIndex <= endIndex_; llIndex++)
                        {
                            dIndex = llIndex - startIndex_;

                            p_rPale[llIndex] = Convert.ToByte((dIndex) * (maxGBColorCode - minLutColorCode) / divisor + minLutColorCode);
                            p_gPale[llIndex] = Convert.ToByte((dIndex) * (maxGBColorCode - minLutColorCode) / divisor + minLutColorCode);
                            p_bPale[llIndex] = Convert.ToByte((dIndex) * (maxRColorCode - minLutColorCode) / divisor + minLutColorCode);
                        }

                        for (llIndex = endIndex_ + 1; llIndex <= 65535; llIndex++)
                        {
                            p_rPale[llIndex] = maxGBColorCode;
                            p_gPale[llIndex] = maxGBColorCode;
                            p_bPale[llIndex] = maxRColorCode;
                        }
                    }
                }

                // unlock the lut
                MIL.MbufControl(p_milLutRedU8, 4096, MIL.M_DEFAULT);
                MIL.MbufControl(p_milLutGreenU8, 4096, MIL.M_DEFAULT);
                MIL.MbufControl(p_milLutBlueU8, 4096, MIL.M_DEFAULT);

                MIL.MbufControl(p_milLutRedU8, 24576, MIL.M_DEFAULT);
                MIL.MbufControl(p_milLutGreenU8, 24576, MIL.M_DEFAULT);
                MIL.MbufControl(p_milLutBlueU8, 24576, MIL.M_DEFAULT);

                // The display maps each 16-bit pixel of g_milU16 through this LUT when it shows
                // the image.
                MIL.MdispLut(p_milDisplay, p_milLutU8);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        //------------------------------------------------------------------------------
        public void ClearGraphics()
        {
            try
            {
                // Removes everything drawn in the shared graphics list; the drawing settings in
                // the context are kept.
                MIL.MgraClear(MIL.M_DEFAULT, p_glGraphics);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        //------------------------------------------------------------------------------
        public void UpdateGraphics()
        {
            try
            {
                // Enables and then disables the same display control, ending in the disabled state
                // that SetupMilVideoDisplay set.
                MIL.MdispControl(p_milDisplay, 10564, MIL.M_ENABLE);
                MIL.MdispControl(p_milDisplay, 10564, MIL.M_DISABLE);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        //------------------------------------------------------------------------------
        public void DrawEyeLocation(double startX_, double startY_, double endX_, double endY_)
        {
            try
            {
                // The context color is set before each draw because the context is shared and
                // keeps the last color used. The rectangle goes into the graphics list, not into
                // the image.
                MIL.MgraControl(p_gcGraphics, MIL.M_COLOR, MIL.M_COLOR_LIGHT_GREEN);
                MIL.MgraRect(p_gcGraphics, p_glGraphics, startX_, startY_, endX_, endY_);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        //------------------------------------------------------------------------------
        public void DrawPersonDetectionBlobs(MIL_ID blobResult_, MIL_INT numBlobs_, int faceBlob_)
        {
            int i = 0;
            int color = MIL.M_COLOR_BLUE;
            bool bUsed1 = false;
            bool bUsed2 = false;
            bool bUsed3 = false;
            bool bUsed4 = false;
            bool bUsed5 = false;
            bool bUsed6 = false;

            try
            {
                // The face blob is always drawn yellow. The other blobs take blue, cyan, green,
                // light blue, light green and magenta in index order, and any further blobs are
                // red. For example, with 4 blobs and faceBlob_ 1, blobs 0 to 3 are drawn blue,
                // yellow, cyan and green. A faceBlob_ outside 0 to numBlobs_ - 1 means no blob is
                // yellow.
                for (i = 0; i < numBlobs_; i++)
                {
                    if (i == faceBlob_)
                    {
                        color = MIL.M_COLOR_YELLOW;
                    }
                    else if (!bUsed1)
                    {
                        color = MIL.M_COLOR_BLUE;
                        bUsed1 = true;
                    }
                    else if (!bUsed2)
                    {
                        color = MIL.M_COLOR_CYAN;
                        bUsed2 = true;
                    }
                    else if (!bUsed3)
                    {
                        color = MIL.M_COLOR_GREEN;
                        bUsed3 = true;
                    }
                    else if (!bUsed4)
                    {
                        color = MIL.M_COLOR_LIGHT_BLUE;
                        bUsed4 = true;
                    }
                    else if (!bUsed5)
                    {
                        color = MIL.M_COLOR_LIGHT_GREEN;
                        bUsed5 = true;
                    }
                    else if (!bUsed6)
                    {
                        color = MIL.M_COLOR_MAGENTA;
                        bUsed6 = true;
                    }
                    else
                    {
                        color = MIL.M_COLOR_RED;
                    }

                    MIL.MgraControl(p_gcGraphics, MIL.M_COLOR, color);
                    // Draws only blob i of the given result with the context's current color.
                    MIL.MblobDraw(p_gcGraphics, blobResult_, p_glGraphics, 256, MIL.M_BLOB_INDEX(i), MIL.M_DEFAULT);
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        //------------------------------------------------------------------------------
        public void DrawFaceTopBlob(MIL_ID blobResult_)
        {
            try
            {
                MIL.MgraControl(p_gcGraphics, MIL.M_COLOR, MIL.M_COLOR_WHITE);
                // Draws every blob in the result in white.
                MIL.MblobDraw(p_gcGraphics, blobResult_, p_glGraphics, 256, MIL.M_ALL, MIL.M_DEFAULT);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        //------------------------------------------------------------------------------
        public void DrawPatternLocation(MIL_ID patMatchResult_, double locX_, double locY_, double score_)
        {
            string str = "";

            try
            {
                MIL.MgraControl(p_gcGraphics, MIL.M_COLOR, MIL.M_COLOR_LIGHT_GREEN);
                // Draws the whole pattern-match result, then writes the score at locX_, locY_. For
                // example, a score of 87.5 becomes the text "87.5%", formatted with the current
                // culture.
                MIL.MpatDraw(p_gcGraphics, patMatchResult_, p_glGraphics, 96, MIL.M_ALL, MIL.M_DEFAULT);
                str = score_ + "%";
                MIL.MgraText(p_gcGraphics, p_glGraphics, locX_, locY_, str);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }


        #endregion //------------------------------------

        //------------------------------------------------------------------------------
        //                             V. Control Events
        //------------------------------------------------------------------------------
        private void btnCreatePal_Click(System.Object sender, System.EventArgs e)
        {
            // The up-down controls are limited to 0 to 65535, so converting them to ushort cannot
            // overflow. The palette is rebuilt from the chosen pair.
            createGrayscalePalette(Convert.ToUInt16(nudPalMin.Value), Convert.ToUInt16(nudPalMax.Value));
        }


        private void btnCboIndexChanged_Click(object sender, EventArgs e)
        {
            // Moves to the next item. Past the last item, index 19, the ComboBox throws
            // ArgumentOutOfRangeException, and this handler does not catch it.
            cboTest.SelectedIndex = cboTest.SelectedIndex + 1;
        }

        private void cboTest_SelectedIndexChanged(object sender, EventArgs e)
        { }

        private void cboTest_SelectionChangeCommitted(object sender, EventArgs e)
        { }


        private void btnTrbValueChanged_Click(object sender, EventArgs e)
        {
            // Raises the value by one. A value above Maximum makes the TrackBar throw
            // ArgumentOutOfRangeException, so btnTrbMaxChanged_Click must raise the maximum first.
            trbTest.Value = trbTest.Value + 1;
        }

        private void btnTrbMaxChanged_Click(object sender, EventArgs e)
        {
            trbTest.Maximum = trbTest.Maximum + 1;
        }

        private void trbTest_Scroll(object sender, EventArgs e)
        { }

        private void trbTest_ValueChanged(object sender, EventArgs e)
        { }

        private void btnNudValueChanged_Click(object sender, EventArgs e)
        {
            // Setting a Value above Maximum makes NumericUpDown throw ArgumentOutOfRangeException.
            nudTest.Value = nudTest.Value + 1;
        }

        private void btnNudMaxChanged_Click(object sender, EventArgs e)
        {
            nudTest.Maximum = nudTest.Maximum + 1;
        }

        private void nudTest_ValueChanged(object sender, EventArgs e)
        { }





        private void btnChkCheckedChanged_Click(object sender, EventArgs e)
        {
            chkTest.Checked = !chkTest.Checked;
        }

        private void chkTest_Click(object sender, EventArgs e)
        {
            bool x = chkTest.Checked;
        }

        private void chkTest_CheckStateChanged(object sender, EventArgs e)
        { }

        private void chkTest_CheckedChanged(object sender, EventArgs e)
        { }


        private void btnRadCheckedChanged_Click(object sender, EventArgs e)
        {
            // radTest1 and radTest2 share a parent, so checking one in code unchecks the other,
            // and each click flips which of the two is checked.
            if (!radTest1.Checked)
            {
                radTest1.Checked = true;
            }
            else
            {
                radTest2.Checked = true;
            }

        }

        private void radTest1_CheckedChanged(object sender, EventArgs e)
        { }

        private void radTest1_Click(object sender, EventArgs e)
        { }



        private void btnHsbValueChanged_Click(object sender, EventArgs e)
        {
            // The scroll bar throws ArgumentOutOfRangeException once the new value passes Maximum.
            hsbTest.Value = hsbTest.Value + 1;
        }

        private void btnHsbMaxChanged_Click(object sender, EventArgs e)
        {
            hsbTest.Maximum = hsbTest.Maximum + 1;
        }

        private void hsbTest_Scroll(object sender, ScrollEventArgs e)
        { }

        private void hsbTest_ValueChanged(object sender, EventArgs e)
        { }



        private void btnBtnCheckedChange_Click(object sender, EventArgs e)
        {
            // Flips the checked state of the tool strip button, which initControls starts as
            // checked.
            btnTest.Checked = !btnTest.Checked;
        }
        private void btnTest_Click(object sender, EventArgs e)
        { }




        private void button1_Click(object sender, EventArgs e)
        {
            MIL_ID resultSingleBlobCalcDdisplay = MIL.M_NULL;
            MIL_ID resultOverlay = MIL.M_NULL;

            // Allocates a processing context and a result object with library constants, then
            // gives the context the calibrated image width and height. It calculates once with no
            // source image and once on uImage.g_milAbsU16, then frees both. There is no try/catch
            // here, so a MIL error leaves this handler without the objects being freed.
            MIL.MimAlloc(uMil.g_milSystem, 17, MIL.M_DEFAULT, ref resultSingleBlobCalcDdisplay);
            MIL.MimAllocResult(uMil.g_milSystem, MIL.M_DEFAULT, 281474976710656L, ref resultOverlay);

            MIL.MimControl(resultSingleBlobCalcDdisplay, 2508, MIL.M_ENABLE);
            MIL.MimControl(resultSingleBlobCalcDdisplay, 4022, uCal.g_ImageSizeX);
            MIL.MimControl(resultSingleBlobCalcDdisplay, 4023, uCal.g_ImageSizeY);

            MIL.MimStatCalculate(resultSingleBlobCalcDdisplay, MIL.M_NULL, resultOverlay, 2);
            MIL.MimStatCalculate(resultSingleBlobCalcDdisplay, uImage.g_milAbsU16, resultOverlay, MIL.M_DEFAULT);

            if (resultOverlay != MIL.M_NULL)
            {
                MIL.MimFree(resultOverlay);
            }

            if (resultSingleBlobCalcDdisplay != MIL.M_NULL)
            {
                MIL.MimFree(resultSingleBlobCalcDdisplay);
            }
        }

        private void nudPalMin_ValueChanged(object sender, EventArgs e)
        {
            // Processes pending window messages each time the minimum changes.
            System.Windows.Forms.Application.DoEvents();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Changes the up-down step for the palette minimum from the designer's 10 to 3.
            nudPalMin.Increment = 3;
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes only the designer components; the MIL objects are released in
        /// vTestCode_FormClosed instead.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout for the form. The panel is 640 by 480 and black. Both palette up-downs
        /// run from 0 to 65535, start at 10 and step by 10, and the control events are wired to the
        /// handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(vTestCode));
            this.panDisplay = new System.Windows.Forms.Panel();
            this.cboTest = new System.Windows.Forms.ComboBox();
            this.trbTest = new System.Windows.Forms.TrackBar();
            this.nudTest = new System.Windows.Forms.NumericUpDown();
            this.btnCboIndexChanged = new System.Windows.Forms.Button();
            this.btnTrbValueChanged = new System.Windows.Forms.Button();
            this.btnNudValueChanged = new System.Windows.Forms.Button();
            this.btnTrbMaxChanged = new System.Windows.Forms.Button();
            this.btnNudMaxChanged = new System.Windows.Forms.Button();
            this.chkTest = new System.Windows.Forms.CheckBox();
            this.btnChkCheckedChanged = new System.Windows.Forms.Button();
            this.radTest1 = new System.Windows.Forms.RadioButton();
            this.radTest2 = new System.Windows.Forms.RadioButton();
            this.btnRadCheckedChanged = new System.Windows.Forms.Button();
            this.hsbTest = new System.Windows.Forms.HScrollBar();
            this.btnHsbValueChanged = new System.Windows.Forms.Button();
            this.btnHsbMaxChanged = new System.Windows.Forms.Button();
            this.tstTest = new System.Windows.Forms.ToolStrip();
            this.btnTest = new System.Windows.Forms.ToolStripButton();
            this.btnBtnCheckedChange = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.nudPalMax = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.nudPalMin = new System.Windows.Forms.NumericUpDown();
            this.btnCreatePal = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.lblMax0 = new System.Windows.Forms.Label();
            this.lblMin0 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.btnSetMin0 = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.btnSetMax0 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.trbTest)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTest)).BeginInit();
            this.tstTest.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPalMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPalMin)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panDisplay
            // 
            this.panDisplay.BackColor = System.Drawing.Color.Black;
            this.panDisplay.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panDisplay.Location = new System.Drawing.Point(12, 12);
            this.panDisplay.Name = "panDisplay";
            this.panDisplay.Size = new System.Drawing.Size(640, 480);
            this.panDisplay.TabIndex = 96;
            // 
            // cboTest
            // 
            this.cboTest.FormattingEnabled = true;
            this.cboTest.Location = new System.Drawing.Point(45, 528);
            this.cboTest.Name = "cboTest";
            this.cboTest.Size = new System.Drawing.Size(83, 21);
            this.cboTest.TabIndex = 97;
            this.cboTest.SelectedIndexChanged += new System.EventHandler(this.cboTest_SelectedIndexChanged);
            this.cboTest.SelectionChangeCommitted += new System.EventHandler(this.cboTest_SelectionChangeCommitted);
            // 
            // trbTest
            // 
            this.trbTest.Location = new System.Drawing.Point(45, 562);
            this.trbTest.Name = "trbTest";
            this.trbTest.Size = new System.Drawing.Size(127, 45);
            this.trbTest.TabIndex = 98;
            this.trbTest.Scroll += new System.EventHandler(this.trbTest_Scroll);
            this.trbTest.ValueChanged += new System.EventHandler(this.trbTest_ValueChanged);
            // 
            // nudTest
            // 
            this.nudTest.Location = new System.Drawing.Point(45, 613);
            this.nudTest.Name = "nudTest";
            this.nudTest.Size = new System.Drawing.Size(101, 20);
            this.nudTest.TabIndex = 99;
            this.nudTest.ValueChanged += new System.EventHandler(this.nudTest_ValueChanged);
            // 
            // btnCboIndexChanged
            // 
            this.btnCboIndexChanged.Location = new System.Drawing.Point(247, 528);
            this.btnCboIndexChanged.Name = "btnCboIndexChanged";
            this.btnCboIndexChanged.Size = new System.Drawing.Size(120, 23);
            this.btnCboIndexChanged.TabIndex = 100;
            this.btnCboIndexChanged.Text = "cbo index changed";
            this.btnCboIndexChanged.UseVisualStyleBackColor = true;
            this.btnCboIndexChanged.Click += new System.EventHandler(this.btnCboIndexChanged_Click);
            // 
            // btnTrbValueChanged
            // 
            this.btnTrbValueChanged.Location = new System.Drawing.Point(247, 562);
            this.btnTrbValueChanged.Name = "btnTrbValueChanged";
            this.btnTrbValueChanged.Size = new System.Drawing.Size(120, 23);
            this.btnTrbValueChanged.TabIndex = 101;
            this.btnTrbValueChanged.Text = "trb value changed";
            this.btnTrbValueChanged.UseVisualStyleBackColor = true;
            this.btnTrbValueChanged.Click += new System.EventHandler(this.btnTrbValueChanged_Click);
            // 
            // btnNudValueChanged
            // 
            this.btnNudValueChanged.Location = new System.Drawing.Point(247, 610);
            this.btnNudValueChanged.Name = "btnNudValueChanged";
            this.btnNudValueChanged.Size = new System.Drawing.Size(120, 23);
            this.btnNudValueChanged.TabIndex = 102;
            this.btnNudValueChanged.Text = "nud value changed";
            this.btnNudValueChanged.UseVisualStyleBackColor = true;
            this.btnNudValueChanged.Click += new System.EventHandler(this.btnNudValueChanged_Click);
            // 
            // btnTrbMaxChanged
            // 
            this.btnTrbMaxChanged.Location = new System.Drawing.Point(373, 562);
            this.btnTrbMaxChanged.Name = "btnTrbMaxChanged";
            this.btnTrbMaxChanged.Size = new System.Drawing.Size(120, 23);
            this.btnTrbMaxChanged.TabIndex = 103;
            this.btnTrbMaxChanged.Text = "trb max changed";
            this.btnTrbMaxChanged.UseVisualStyleBackColor = true;
            this.btnTrbMaxChanged.Click += new System.EventHandler(this.btnTrbMaxChanged_Click);
            // 
            // btnNudMaxChanged
            // 
            this.btnNudMaxChanged.Location = new System.Drawing.Point(373, 610);
            this.btnNudMaxChanged.Name = "btnNudMaxChanged";
            this.btnNudMaxChanged.Size = new System.Drawing.Size(120, 23);
            this.btnNudMaxChanged.TabIndex = 104;
            this.btnNudMaxChanged.Text = "nud max changed";
            this.btnNudMaxChanged.UseVisualStyleBackColor = true;
            this.btnNudMaxChanged.Click += new System.EventHandler(this.btnNudMaxChanged_Click);
            // 
            // chkTest
            // 
            this.chkTest.AutoSize = true;
            this.chkTest.Location = new System.Drawing.Point(49, 654);
            this.chkTest.Name = "chkTest";
            this.chkTest.Size = new System.Drawing.Size(80, 17);
            this.chkTest.TabIndex = 105;
            this.chkTest.Text = "checkBox1";
            this.chkTest.UseVisualStyleBackColor = true;
            this.chkTest.CheckedChanged += new System.EventHandler(this.chkTest_CheckedChanged);
            this.chkTest.CheckStateChanged += new System.EventHandler(this.chkTest_CheckStateChanged);
            // 
            // btnChkCheckedChanged
            // 
            this.btnChkCheckedChanged.Location = new System.Drawing.Point(247, 648);
            this.btnChkCheckedChanged.Name = "btnChkCheckedChanged";
            this.btnChkCheckedChanged.Size = new System.Drawing.Size(120, 23);
            this.btnChkCheckedChanged.TabIndex = 106;
            this.btnChkCheckedChanged.Text = "chk checked changed";
            this.btnChkCheckedChanged.UseVisualStyleBackColor = true;
            this.btnChkCheckedChanged.Click += new System.EventHandler(this.btnChkCheckedChanged_Click);
            // 
            // radTest1
            // 
            this.radTest1.AutoSize = true;
            this.radTest1.Location = new System.Drawing.Point(55, 694);
            this.radTest1.Name = "radTest1";
            this.radTest1.Size = new System.Drawing.Size(85, 17);
            this.radTest1.TabIndex = 107;
            this.radTest1.TabStop = true;
            this.radTest1.Text = "radioButton1";
            this.radTest1.UseVisualStyleBackColor = true;
            this.radTest1.CheckedChanged += new System.EventHandler(this.radTest1_CheckedChanged);
            this.radTest1.Click += new System.EventHandler(this.radTest1_Click);
            // 
            // radTest2
            // 
            this.radTest2.AutoSize = true;
            this.radTest2.Location = new System.Drawing.Point(55, 717);
            this.radTest2.Name = "radTest2";
            this.radTest2.Size = new System.Drawing.Size(85, 17);
            this.radTest2.TabIndex = 108;
            this.radTest2.TabStop = true;
            this.radTest2.Text = "radioButton2";
            this.radTest2.UseVisualStyleBackColor = true;
            // 
            // btnRadCheckedChanged
            // 
            this.btnRadCheckedChanged.Location = new System.Drawing.Point(247, 688);
            this.btnRadCheckedChanged.Name = "btnRadCheckedChanged";
            this.btnRadCheckedChanged.Size = new System.Drawing.Size(120, 23);
            this.btnRadCheckedChanged.TabIndex = 109;
            this.btnRadCheckedChanged.Text = "rad checked changed";
            this.btnRadCheckedChanged.UseVisualStyleBackColor = true;
            this.btnRadCheckedChanged.Click += new System.EventHandler(this.btnRadCheckedChanged_Click);
            // 
            // hsbTest
            // 
            this.hsbTest.Location = new System.Drawing.Point(32, 751);
            this.hsbTest.Name = "hsbTest";
            this.hsbTest.Size = new System.Drawing.Size(108, 18);
            this.hsbTest.TabIndex = 110;
            this.hsbTest.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hsbTest_Scroll);
            this.hsbTest.ValueChanged += new System.EventHandler(this.hsbTest_ValueChanged);
            // 
            // btnHsbValueChanged
            // 
            this.btnHsbValueChanged.Location = new System.Drawing.Point(247, 746);
            this.btnHsbValueChanged.Name = "btnHsbValueChanged";
            this.btnHsbValueChanged.Size = new System.Drawing.Size(120, 23);
            this.btnHsbValueChanged.TabIndex = 111;
            this.btnHsbValueChanged.Text = "hsb value changed";
            this.btnHsbValueChanged.UseVisualStyleBackColor = true;
            this.btnHsbValueChanged.Click += new System.EventHandler(this.btnHsbValueChanged_Click);
            // 
            // btnHsbMaxChanged
            // 
            this.btnHsbMaxChanged.Location = new System.Drawing.Point(373, 746);
            this.btnHsbMaxChanged.Name = "btnHsbMaxChanged";
            this.btnHsbMaxChanged.Size = new System.Drawing.Size(120, 23);
            this.btnHsbMaxChanged.TabIndex = 112;
            this.btnHsbMaxChanged.Text = "hsb max changed";
            this.btnHsbMaxChanged.UseVisualStyleBackColor = true;
            this.btnHsbMaxChanged.Click += new System.EventHandler(this.btnHsbMaxChanged_Click);
            // 
            // tstTest
            // 
            this.tstTest.Dock = System.Windows.Forms.DockStyle.None;
            this.tstTest.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnTest});
            this.tstTest.Location = new System.Drawing.Point(34, 802);
            this.tstTest.Name = "tstTest";
            this.tstTest.Size = new System.Drawing.Size(35, 25);
            this.tstTest.TabIndex = 113;
            this.tstTest.Text = "toolStrip1";
            // 
            // btnTest
            // 
            this.btnTest.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnTest.Image = ((System.Drawing.Image)(resources.GetObject("btnTest.Image")));
            this.btnTest.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(23, 22);
            this.btnTest.Text = "toolStripButton1";
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // btnBtnCheckedChange
            // 
            this.btnBtnCheckedChange.Location = new System.Drawing.Point(247, 802);
            this.btnBtnCheckedChange.Name = "btnBtnCheckedChange";
            this.btnBtnCheckedChange.Size = new System.Drawing.Size(120, 23);
            this.btnBtnCheckedChange.TabIndex = 114;
            this.btnBtnCheckedChange.Text = "btn checked changed";
            this.btnBtnCheckedChange.UseVisualStyleBackColor = true;
            this.btnBtnCheckedChange.Click += new System.EventHandler(this.btnBtnCheckedChange_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(557, 593);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(56, 55);
            this.button1.TabIndex = 115;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // nudPalMax
            // 
            this.nudPalMax.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.nudPalMax.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudPalMax.Location = new System.Drawing.Point(556, 809);
            this.nudPalMax.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudPalMax.Name = "nudPalMax";
            this.nudPalMax.Size = new System.Drawing.Size(70, 20);
            this.nudPalMax.TabIndex = 116;
            this.nudPalMax.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(510, 811);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(43, 13);
            this.label1.TabIndex = 117;
            this.label1.Text = "pal max";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(510, 785);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 13);
            this.label2.TabIndex = 119;
            this.label2.Text = "pal min";
            // 
            // nudPalMin
            // 
            this.nudPalMin.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.nudPalMin.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudPalMin.Location = new System.Drawing.Point(556, 783);
            this.nudPalMin.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudPalMin.Name = "nudPalMin";
            this.nudPalMin.Size = new System.Drawing.Size(70, 20);
            this.nudPalMin.TabIndex = 118;
            this.nudPalMin.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudPalMin.ValueChanged += new System.EventHandler(this.nudPalMin_ValueChanged);
            // 
            // btnCreatePal
            // 
            this.btnCreatePal.Location = new System.Drawing.Point(526, 835);
            this.btnCreatePal.Name = "btnCreatePal";
            this.btnCreatePal.Size = new System.Drawing.Size(100, 23);
            this.btnCreatePal.TabIndex = 120;
            this.btnCreatePal.Text = "Create Palette";
            this.btnCreatePal.UseVisualStyleBackColor = true;
            this.btnCreatePal.Click += new System.EventHandler(this.btnCreatePal_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.lblMax0);
            this.groupBox3.Controls.Add(this.lblMin0);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.btnSetMin0);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.btnSetMax0);
            this.groupBox3.Location = new System.Drawing.Point(513, 670);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(135, 78);
            this.groupBox3.TabIndex = 121;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Limits";
            // 
            // lblMax0
            // 
            this.lblMax0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMax0.Location = new System.Drawing.Point(28, 49);
            this.lblMax0.Name = "lblMax0";
            this.lblMax0.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblMax0.Size = new System.Drawing.Size(55, 19);
            this.lblMax0.TabIndex = 32;
            this.lblMax0.Text = "1000000";
            this.lblMax0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMin0
            // 
            this.lblMin0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMin0.Location = new System.Drawing.Point(28, 22);
            this.lblMin0.Name = "lblMin0";
            this.lblMin0.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblMin0.Size = new System.Drawing.Size(55, 19);
            this.lblMin0.TabIndex = 31;
            this.lblMin0.Text = "1000000";
            this.lblMin0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 25);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(24, 13);
            this.label3.TabIndex = 18;
            this.label3.Text = "Min";
            // 
            // btnSetMin0
            // 
            this.btnSetMin0.Location = new System.Drawing.Point(89, 20);
            this.btnSetMin0.Name = "btnSetMin0";
            this.btnSetMin0.Size = new System.Drawing.Size(35, 23);
            this.btnSetMin0.TabIndex = 30;
            this.btnSetMin0.Text = "Set";
            this.btnSetMin0.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 52);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(27, 13);
            this.label4.TabIndex = 21;
            this.label4.Text = "Max";
            // 
            // btnSetMax0
            // 
            this.btnSetMax0.Location = new System.Drawing.Point(89, 47);
            this.btnSetMax0.Name = "btnSetMax0";
            this.btnSetMax0.Size = new System.Drawing.Size(35, 23);
            this.btnSetMax0.TabIndex = 29;
            this.btnSetMax0.Text = "Set";
            this.btnSetMax0.UseVisualStyleBackColor = true;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(438, 784);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(54, 19);
            this.button2.TabIndex = 122;
            this.button2.Text = "button2";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // vTestCode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(666, 868);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.btnCreatePal);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.nudPalMin);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.nudPalMax);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.btnBtnCheckedChange);
            this.Controls.Add(this.tstTest);
            this.Controls.Add(this.btnHsbMaxChanged);
            this.Controls.Add(this.btnHsbValueChanged);
            this.Controls.Add(this.hsbTest);
            this.Controls.Add(this.btnRadCheckedChanged);
            this.Controls.Add(this.radTest2);
            this.Controls.Add(this.radTest1);
            this.Controls.Add(this.btnChkCheckedChanged);
            this.Controls.Add(this.chkTest);
            this.Controls.Add(this.btnNudMaxChanged);
            this.Controls.Add(this.btnTrbMaxChanged);
            this.Controls.Add(this.btnNudValueChanged);
            this.Controls.Add(this.btnTrbValueChanged);
            this.Controls.Add(this.btnCboIndexChanged);
            this.Controls.Add(this.nudTest);
            this.Controls.Add(this.trbTest);
            this.Controls.Add(this.cboTest);
            this.Controls.Add(this.panDisplay);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "vTestCode";
            this.ShowInTaskbar = false;
            this.Text = "Test";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.vTestCode_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.vTestCode_FormClosed);
            this.Load += new System.EventHandler(this.vTestCode_Load);
            ((System.ComponentModel.ISupportInitialize)(this.trbTest)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTest)).EndInit();
            this.tstTest.ResumeLayout(false);
            this.tstTest.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPalMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPalMin)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Its window handle receives the MIL display in vTestCode_Load.
        /// </summary>
        private System.Windows.Forms.Panel panDisplay;
        private System.Windows.Forms.ComboBox cboTest;
        private System.Windows.Forms.TrackBar trbTest;
        private System.Windows.Forms.NumericUpDown nudTest;
        private System.Windows.Forms.Button btnCboIndexChanged;
        private System.Windows.Forms.Button btnTrbValueChanged;
        private System.Windows.Forms.Button btnNudValueChanged;
        private System.Windows.Forms.Button btnTrbMaxChanged;
        private System.Windows.Forms.Button btnNudMaxChanged;
        private System.Windows.Forms.CheckBox chkTest;
        private System.Windows.Forms.Button btnChkCheckedChanged;
        private System.Windows.Forms.RadioButton radTest1;
        private System.Windows.Forms.RadioButton radTest2;
        private System.Windows.Forms.Button btnRadCheckedChanged;
        private System.Windows.Forms.HScrollBar hsbTest;
        private System.Windows.Forms.Button btnHsbValueChanged;
        private System.Windows.Forms.Button btnHsbMaxChanged;
        private System.Windows.Forms.ToolStrip tstTest;
        private System.Windows.Forms.ToolStripButton btnTest;
        private System.Windows.Forms.Button btnBtnCheckedChange;
        private System.Windows.Forms.Button button1;
        /// <summary>
        /// Together with nudPalMin, gives the end and start pixel values that btnCreatePal_Click
        /// passes to createGrayscalePalette.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nudPalMax;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown nudPalMin;
        private System.Windows.Forms.Button btnCreatePal;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label lblMax0;
        private System.Windows.Forms.Label lblMin0;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnSetMin0;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnSetMax0;
        private System.Windows.Forms.Button button2;

        #endregion
    }
}
