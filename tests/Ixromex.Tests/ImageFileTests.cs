/*
 * Checks image files, exports and printing by calling the same functions the menu handlers reach
 * after their dialogs, with each call run on the program's thread through the shared fixture's
 * Run. A test builds a 16-bit frame and puts it into the absolute image buffer with Show, so
 * ProcessImage derives the final image and the display from it. It then saves, opens or exports
 * that frame in a temporary folder owned by the test instance. The constructor snapshots the
 * absolute buffer; Dispose writes it back, reprocesses it, takes the pending message boxes and
 * deletes the folder, so the program shared by the "Program" collection goes back to showing what
 * it showed before. Palette and reference state that a test changes is put back in its finally
 * block or by the action KeepReference returns.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Ixromex.npImageFolder;
using Ixromex.npUserPref;
using Ixromex.nuCal;
using Ixromex.nuExport;
using Ixromex.nuGraphics;
using Ixromex.nuImage;
using Ixromex.nuPalette;
using Ixromex.nuUtility;
using Matrox.MatroxImagingLibrary;
using Xunit;

namespace Ixromex.Tests
{
    /// <summary>
    /// Jobs 2 to 4: image files (open, open with palette, save, save processed, image folder),
    /// export (picture, temperature and radiance data, screenshot) and printing, through the
    /// functions the menu handlers call, with file names instead of dialogs.
    /// </summary>
    [Collection("Program")]
    public class ImageFileTests : IDisposable
    {
        /// <summary>
        /// The fixture holds the one running program, and all of that program's state is static, so
        /// every read or write of it goes through p.Run.
        /// </summary>
        readonly ProgramFixture p;
        /// <summary>
        /// xUnit makes one instance of the class per test, so each test writes into its own empty
        /// folder.
        /// </summary>
        readonly string dir;
        /// <summary>
        /// The absolute buffer's contents when the test started, written back in Dispose.
        /// </summary>
        readonly ushort[,] before;

        public ImageFileTests(ProgramFixture p)
        {
            this.p = p;
            // The "N" format writes the GUID as 32 hex digits without hyphens, which keeps the
            // folder name short and unique.
            dir = Path.Combine(Path.GetTempPath(), "ixr-img-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // Get reads a MIL buffer, so it runs on the program's thread like every other MIL call
            // in these tests.
            before = p.Run(() => Get(uImage.g_milAbsU16));
        }

        public void Dispose()
        {
            p.Run(() =>
            {
                // Writing the buffer back is not enough on its own: ProcessImage must run again so
                // the final image and the display follow the restored pixels.
                MIL.MbufPut(uImage.g_milAbsU16, before);
                uImage.ProcessImage(uImage.E_CaptureType.noCapture, false, false, false);
            });
            // Takes the message boxes the test left behind, so the next test's Assert.Empty sees
            // only its own.
            p.TakeMessages();
            // The delete is recursive because saves also write thumbnail pictures and export files
            // next to the images.
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// Returns a buffer's pixels as [row, column], sized from the buffer's own inquiry, so
        /// Assert.Equal compares two images pixel by pixel and also fails on a size mismatch.
        /// </summary>
        internal static ushort[,] Get(MIL_ID id)
        {
            MIL_INT x = 0, y = 0;
            MIL.MbufInquire(id, MIL.M_SIZE_X, ref x);
            MIL.MbufInquire(id, MIL.M_SIZE_Y, ref y);
            // MIL_INT needs an explicit conversion for the array bounds. The row count comes first
            // because the array is indexed [y, x].
            ushort[,] a = new ushort[(long)y, (long)x];
            MIL.MbufGet(id, a);
            return a;
        }

        // A test picture: counts rise across and down the image, from 0 C to above 500 C.
        internal static ushort[,] Pattern(int seed)
        {
            ushort[,] a = new ushort[uCal.g_ImageSizeY, uCal.g_ImageSizeX];
            // Each count is 10000 plus a remainder below 52000, so it stays within 10000..61999.
            // For x = 2, y = 1 and seed 1 the sum is 122 + 43 + 997 = 1162, which gives 11162.
            // Neighbouring pixels differ, and different seeds give different pictures, so a
            // shifted or swapped image fails a comparison.
            for (int y = 0; y < uCal.g_ImageSizeY; y++)
                for (int x = 0; x < uCal.g_ImageSizeX; x++)
                    a[y, x] = (ushort)(10000 + (x * 61 + y * 43 + seed * 997) % 52000);
            return a;
        }

        // Puts the picture into the image buffer and lets the program process it, as a captured
        // or opened image is.
        void Show(ushort[,] pic)
        {
            // This is the same ProcessImage call that Dispose makes, so a test's frame and the
            // restored frame are processed alike.
            p.Run(() =>
            {
                MIL.MbufPut(uImage.g_milAbsU16, pic);
                uImage.ProcessImage(uImage.E_CaptureType.noCapture, false, false, false);
            });
        }

        // What mnuSaveImage / btnOpenImage do after their dialogs (ShowSaveImageDialog, ShowOpenImageDialog).
        static void Save(string file) { Assert.True(uImage.SaveImage(file, uImage.g_DateCaptured, uImage.g_milAbsU16, uImage.g_SubMode == uImage.E_SubtractMode.on ? uImage.g_milRefU16 : MIL.M_NULL, true, true, true)); }
        /// <summary>
        /// OpenImage must succeed before ProcessOpenedImage runs on the file. pal chooses whether
        /// the palette stored in the file replaces the current one, as the palette test shows.
        /// </summary>
        static void Open(string file, bool pal) { Assert.True(uImage.OpenImage(file, true, pal)); uImage.ProcessOpenedImage(file); }

        // The palette and its scale as the palette buttons and slider boxes set them.
        internal static void SetPalette(uPalette.E_PaletteType type, double minC, double maxC)
        {
            // minC and maxC are in degrees C and can be read back from g_AbsMinC and g_AbsMaxC.
            // DrawCurrentSliderPositions runs once both the scale and the type are set.
            uPalette.CheckAndAssignSliderMinMaxValues(minC, maxC, uPalette.E_Slider.max, false);
            uPalette.SetIni_PaletteType(type, false, true);
            uPalette.DrawCurrentSliderPositions();
        }

        // Keeps the reference, its flag and the palette; the returned action puts them back, subtraction off.
        Action KeepReference()
        {
            // The snapshots are taken on the program's thread when KeepReference is called, before
            // the test changes anything.
            ushort[,] refBefore = p.Run(() => Get(uImage.g_milRefU16));
            bool refExists = p.Run(() => uImage.g_RefExists);
            uPalette.E_PaletteType type = p.Run(() => uPalette.g_PalType);
            // The action copies the reference pixels back into the same buffer, restores the flag
            // and turns subtraction off. The palette type is then put back with whatever scale the
            // palette has at that point.
            return () => p.Run(() =>
            {
                MIL.MbufPut(uImage.g_milRefU16, refBefore);
                uImage.g_RefExists = refExists;
                uImage.Set_SubtractMode(uImage.E_SubtractMode.off);
                SetPalette(type, uPalette.g_AbsMinC, uPalette.g_AbsMaxC);
            });
        }

        /// <summary>
        /// Searches all nested controls and takes the first match. A name that is not found throws,
        /// which fails the test.
        /// </summary>
        static Control Find(Control form, string name) { return form.Controls.Find(name, true)[0]; }

        /// <summary>
        /// Converts a count the way the spot label does: subtract the zero-degree count, divide by
        /// the counts per degree, convert to the user's units, then format. With a zero count of
        /// 10000 and 100 counts per degree, as the export test uses, 13650 gives 36.5 C.
        /// </summary>
        static string Temp(ushort v) { return string.Format(pUserPref.g_TempResString, uUtility.MetricToCurrUnits_Temp((v - uCal.g_16Bit0) / (double)uCal.g_16BitResolution)); }

        [Fact]
        public void SavedImageOpensAgainWithTheSamePixelsAndTheTemperatureShownFollowsFromThem()
        {
            string file = Path.Combine(dir, "a.oimg");
            ushort[,] pic = p.Run(() => Pattern(1));
            Show(pic);
            // Clearing the buffer between the save and the open proves that the pixels compared
            // next came from the file.
            p.Run(() => { Save(file); MIL.MbufClear(uImage.g_milAbsU16, 0); Open(file, false); });
            Assert.Equal(pic, p.Run(() => Get(uImage.g_milAbsU16)));
            // Nothing is subtracted here, so the final image must also equal the opened one.
            Assert.Equal(pic, p.Run(() => Get(uImage.g_milFinalU16)));
            // The save writes a JPEG thumbnail with the image's base name; this is what the image
            // folder window lists.
            Assert.True(File.Exists(Path.Combine(dir, "a.jpg")), "thumbnail beside the image");

            // the spot temperature under the pointer is the pixel's count through the calibration
            string label = p.Run(() =>
            {
                uMain.VUi.DisplaySpotCursorValue(301, 207, true);
                return Find(uMain.VUi, "lblCursorTemp").Text;
            });
            // The label ends with "(x, y)". The pixel is read from those coordinates rather than
            // from 301 and 207, so the check holds whatever image pixel that display position maps
            // to.
            string[] xy = label.Substring(label.IndexOf('(') + 1).TrimEnd(')').Split(',');
            // The array is indexed [row, column], so y comes before x.
            ushort v = pic[int.Parse(xy[1]), int.Parse(xy[0])];
            Assert.StartsWith(p.Run(() => Temp(v)) + " (", label);
            Assert.Empty(p.TakeMessages());
        }

        [Fact]
        public void RegionDrawnOnAnOpenedImageShowsTheAreaMaxMinAndMeanOfItsPixels()
        {
            string file = Path.Combine(dir, "reg.oimg");
            ushort[,] pic = p.Run(() => Pattern(0));
            // In Pattern(0) the region's sum x·61 + y·43 runs from 9540 at (100, 80) to 11620 at
            // (120, 100), so its pixels lie between 19540 and 21620. The two set pixels therefore
            // become the region's maximum and minimum.
            pic[85, 104] = 40000;   // 300 C
            pic[97, 117] = 10500;   // 5 C
            Show(pic);
            // With no region beforehand, the new region is the grid's first row.
            Assert.Equal(0, p.Run(() => uGraphics.g_NumRegions));
            try
            {
                string[] row = p.Run(() =>
                {
                    Save(file);
                    MIL.MbufClear(uImage.g_milAbsU16, 0);
                    Open(file, false);
                    // a 20 x 20 rectangle around (110, 90), as the API and the drawing tool make it
                    uGraphics.CreateRegion(3, 110, 90, 20, 20);
                    DataGridView grid = (DataGridView)Find(uMain.VUi, "dgvDataGrid");
                    // Each column becomes "header=value", so the assertions can look for one pair
                    // without knowing the column order.
                    return grid.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText + "=" + grid.Rows[0].Cells[c.Index].Value).ToArray();
                });
                double sum = 0;
                // The region covers x 100 to 120 and y 80 to 100 with both ends included: 21 by 21
                // = 441 pixels, the Area asserted next.
                for (int y = 80; y <= 100; y++) for (int x = 100; x <= 120; x++) sum += pic[y, x];
                Assert.Contains("Area=441", row);
                Assert.Contains("Max=300.00", row);
                Assert.Contains("Min=5.00", row);
                // The mean uses the same scale as the markers: the count minus 10000, divided by
                // 100, shown to two decimals.
                Assert.Contains("Mean=" + ((sum / 441 - 10000) / 100).ToString("0.00"), row);
            }
            finally
            {
                // Deleting in finally means a failed assertion still leaves no region for later
                // tests, which may start by asserting that there are none.
                p.Run(() => uGraphics.DeleteAllRegions(true));
            }
            Assert.Empty(p.TakeMessages());
        }

        [Fact]
        public void OpenImageWithPaletteTakesTheSavedPaletteAndPlainOpenKeepsTheCurrentOne()
        {
            string file = Path.Combine(dir, "pal.oimg");
            uPalette.E_PaletteType type = p.Run(() => uPalette.g_PalType);
            // Kept so the palette can be restored in finally.
            double max = p.Run(() => uPalette.g_AbsMaxC), min = p.Run(() => uPalette.g_AbsMinC);
            try
            {
                Show(p.Run(() => Pattern(2)));
                p.Run(() =>
                {
                    // The file is saved while the temperature palette over 21 to 87 C is in force.
                    // A gray palette over 5 to 300 C is then set, so the two opens can be told
                    // apart.
                    SetPalette(uPalette.E_PaletteType.temperature, 21, 87);
                    Save(file);
                    SetPalette(uPalette.E_PaletteType.gray, 5, 300);
                    Open(file, false);
                });
                // A plain open leaves the gray 5 to 300 C palette in place.
                Assert.Equal(Tuple.Create(uPalette.E_PaletteType.gray, 5.0, 300.0), p.Run(() => Tuple.Create(uPalette.g_PalType, uPalette.g_AbsMinC, uPalette.g_AbsMaxC)));
                p.Run(() => Open(file, true));
                // Opening with pal true brings back the saved type and scale.
                Assert.Equal(Tuple.Create(uPalette.E_PaletteType.temperature, 21.0, 87.0), p.Run(() => Tuple.Create(uPalette.g_PalType, uPalette.g_AbsMinC, uPalette.g_AbsMaxC)));
            }
            finally
            {
                p.Run(() => SetPalette(type, min, max));
            }
            Assert.Empty(p.TakeMessages());
        }

        [Fact]
        public void SubtractedImageSavesWithItsReferenceAndTheProcessedSaveHoldsTheDifference()
        {
            string withRef = Path.Combine(dir, "ref.oimg"), processed = Path.Combine(dir, "proc.oimg");
            ushort[,] abs = p.Run(() => Pattern(3)), refPic = p.Run(() => Pattern(4));
            // Taken before subtraction is turned on, so restore returns the program to its state
            // before the test.
            Action restore = KeepReference();
            try
            {
                p.Run(() =>
                {
                    // subtraction on, then the reference taken (btnSetReference) and a new image
                    uImage.Set_SubtractMode(uImage.E_SubtractMode.on);
                    MIL.MbufPut(uImage.g_milRefU16, refPic);
                    MIL.MbufPut(uImage.g_milAbsU16, abs);
                    uImage.ProcessImage(uImage.E_CaptureType.noCapture, false, false, false);
                    // Subtraction is on, so Save passes the reference buffer and the file holds
                    // the reference together with the absolute image.
                    Save(withRef);
                    // mnuSaveProcessedImage: the final (subtracted) image, no reference
                    Assert.True(uImage.SaveImage(processed, uImage.g_DateCaptured, uImage.g_milFinalU16, MIL.M_NULL, false, true, true));
                    // Clearing the reference shows that the processed file needs none to open.
                    MIL.MbufClear(uImage.g_milRefU16, 0);
                    Open(processed, false);
                });
                // the difference is kept around the zero-degree count, clipped to the 16-bit range
                ushort[,] diff = new ushort[abs.GetLength(0), abs.GetLength(1)];
                // Worked numbers: abs 15000 and ref 14000 give 15000 − 14000 + 10000 = 11000. Abs
                // 10000 and ref 61000 give −41000, which is clipped to 0.
                for (int y = 0; y < diff.GetLength(0); y++)
                    for (int x = 0; x < diff.GetLength(1); x++)
                        diff[y, x] = (ushort)Math.Max(0, Math.Min(65535, abs[y, x] - refPic[y, x] + 10000));
                // Opening a file saved without a reference leaves subtraction off.
                Assert.Equal(uImage.E_SubtractMode.off, p.Run(() => uImage.g_SubMode));
                Assert.Equal(diff, p.Run(() => Get(uImage.g_milAbsU16)));

                // opened as at a fresh start, before any reference was taken
                p.Run(() => { uImage.g_RefExists = false; Open(withRef, false); });
                Assert.Equal(uImage.E_SubtractMode.on, p.Run(() => uImage.g_SubMode));
                Assert.Equal(refPic, p.Run(() => Get(uImage.g_milRefU16)));
                Assert.Equal(diff, p.Run(() => Get(uImage.g_milFinalU16)));
            }
            finally { restore(); }
            Assert.Empty(p.TakeMessages());
        }

        [Fact]
        public void SetAndZeroReferenceAreKeptWhenSubtractionTurnsOn()
        {
            // Two different patterns, so the reference and the current frame can be told apart.
            ushort[,] refPic = p.Run(() => Pattern(6)), now = p.Run(() => Pattern(7));
            Action restore = KeepReference();
            try
            {
                // as at a fresh start: Set Reference, a new frame, then Subtract
                p.Run(() => uImage.g_RefExists = false);
                // The frame shown when Set Reference is clicked becomes the reference.
                Show(refPic);
                p.Run(() => Img.Call(uMain.VUi, "btnSetReference_Click", null, EventArgs.Empty));
                Show(now);
                // Subtraction is turned on only after a newer frame is shown. The check below
                // expects the reference to stay the frame that was set, not the newer one.
                p.Run(() => Img.Call(uMain.VUi, "btnSubtractReference_Click", null, EventArgs.Empty));
                // The frame is shown again so that it is processed with subtraction on.
                Show(now);
                Assert.Equal(refPic, p.Run(() => Get(uImage.g_milRefU16)));

                // Zero Reference with subtraction off, then Subtract
                p.Run(() =>
                {
                    // Subtraction was on, so this click turns it off again.
                    Img.Call(uMain.VUi, "btnSubtractReference_Click", null, EventArgs.Empty);
                    uImage.g_RefExists = false;
                    // Zero Reference while no reference exists, then subtraction back on, then a
                    // new frame.
                    Img.Call(uMain.VUi, "btnZeroReference_Click", null, EventArgs.Empty);
                    Img.Call(uMain.VUi, "btnSubtractReference_Click", null, EventArgs.Empty);
                });
                Show(now);
                ushort zero = p.Run(() => (ushort)uCal.g_16Bit0);
                // Every reference pixel must equal the zero-degree count.
                Assert.All(p.Run(() => Get(uImage.g_milRefU16)).Cast<ushort>(), v => Assert.Equal(zero, v));
            }
            finally { restore(); }
            Assert.Empty(p.TakeMessages());
        }

        [Fact]
        public void ImagesThatDoNotFitAreRefusedAndLeaveTheShownImage()
        {
            string small = Path.Combine(dir, "small.oimg"), junk = Path.Combine(dir, "junk.oimg"), empty = Path.Combine(dir, "empty.oimg");
            ushort[,] pic = p.Run(() => Pattern(5));
            Show(pic);
            p.Run(() =>
            {
                MIL_ID milSmall = MIL.M_NULL;
                // A 320 by 240 buffer of unsigned 16-bit pixels, smaller than the 640 by 480
                // frames the other tests use.
                MIL.MbufAlloc2d(MIL.M_DEFAULT_HOST, 320, 240, 16 + MIL.M_UNSIGNED, MIL.M_IMAGE + MIL.M_PROC, ref milSmall);
                // The save does not check the size, so the small file is written and the later
                // open is what refuses it.
                Assert.True(uImage.SaveImage(small, DateTime.Now, milSmall, MIL.M_NULL, false, false, false));
                MIL.MbufFree(milSmall);
                // SaveImage writes nothing without a folder or an image
                Assert.False(uImage.SaveImage(Path.Combine(dir, "none", "x.oimg"), DateTime.Now, uImage.g_milAbsU16, MIL.M_NULL, false, false, false));
                // A null image buffer writes no file, which the File.Exists check confirms.
                Assert.False(uImage.SaveImage(empty, DateTime.Now, MIL.M_NULL, MIL.M_NULL, false, false, false));
            });
            // Seven arbitrary bytes with no image structure.
            File.WriteAllBytes(junk, new byte[] { 1, 2, 3, 4, 5, 6, 7 });
            Assert.False(File.Exists(empty));

            Assert.False(p.Run(() => uImage.OpenImage(small, true, false)));
            // Exactly one message box, naming the wrong width and height.
            Assert.Contains("not the correct width, height", Assert.Single(p.TakeMessages()));
            // Opening with FileShare.None throws if any handle to the file is still open, so
            // reaching the next line shows the refused file was closed.
            File.Open(small, FileMode.Open, FileAccess.ReadWrite, FileShare.None).Dispose();   // the refused file is closed
            Assert.False(p.Run(() => uImage.OpenImage(junk, true, false)));
            Assert.NotEmpty(p.TakeMessages());
            // A missing file also returns false. Its message is not checked, only taken at the
            // end.
            Assert.False(p.Run(() => uImage.OpenImage(Path.Combine(dir, "missing.oimg"), true, false)));
            // After all three refusals the shown image is unchanged.
            Assert.Equal(pic, p.Run(() => Get(uImage.g_milAbsU16)));
            p.TakeMessages();
        }

        [Fact]
        public void ImageFolderShowsTheSavedImagesAndOpensTheChosenOne()
        {
            // The folder setting is put back in finally.
            string folder = pImageFolder.g_ImageFolder_Directory;
            ushort[,] pic = p.Run(() => Pattern(6));
            try
            {
                p.Run(() => pImageFolder.Showform(uMain.VUi));
                // Lets the window finish showing before its controls are used.
                p.Pump(200);
                // Select Folder; its dialog, the last window opened, is answered from a UI timer with the test folder
                p.Run(() =>
                {
                    // The dialog is a private field of the form, so it is reached by reflection.
                    FolderBrowserDialog fbd = (FolderBrowserDialog)pImageFolder.g_Form.GetType().GetField("fbdFolders", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(pImageFolder.g_Form);
                    // A Windows Forms timer ticks on the UI thread, so its tick runs inside the
                    // message loop of the modal dialog that PerformClick opens next.
                    Timer answer = new Timer { Interval = 200 };
                    // The timer is disposed first, so it acts only once. It then sets the path and
                    // presses the accept button of the last open form.
                    answer.Tick += (s, e) => { answer.Dispose(); fbd.SelectedPath = dir; Application.OpenForms[Application.OpenForms.Count - 1].AcceptButton.PerformClick(); };
                    answer.Start();
                    ((Button)Find(pImageFolder.g_Form, "btnSelectFolder")).PerformClick();
                });
                ListView list = p.Run(() => (ListView)Find(pImageFolder.g_Form, "lsvThumbnails"));
                // The test folder starts empty.
                Assert.Equal(0, p.Run(() => list.Items.Count));

                // a saved image appears in the folder window at once
                Show(pic);
                p.Run(() => Save(Path.Combine(dir, "b.oimg")));
                // A different frame is shown after the save, so opening the thumbnail must bring
                // pic back.
                Show(p.Run(() => Pattern(7)));
                Assert.Equal(new[] { "b.jpg" }, p.Run(() => list.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray()));

                p.Run(() =>
                {
                    list.Items[0].Selected = true;
                    ((Button)Find(pImageFolder.g_Form, "btnOpen")).PerformClick();
                });
                Assert.Equal(pic, p.Run(() => Get(uImage.g_milFinalU16)));
                Assert.Empty(p.TakeMessages());

                // a picture without its image file opens nothing
                File.Copy(Path.Combine(dir, "b.jpg"), Path.Combine(dir, "c.jpg"));
                p.Run(() =>
                {
                    // The list is refreshed by hand so that the copied picture appears in it.
                    pImageFolder.g_Form.PopulateThumbnails();
                    // Only c.jpg is selected, and no image file with its name exists beside it.
                    foreach (ListViewItem item in list.Items) item.Selected = item.Text == "c.jpg";
                    ((Button)Find(pImageFolder.g_Form, "btnOpen")).PerformClick();
                });
                Assert.Contains("not associated", Assert.Single(p.TakeMessages()));
            }
            finally
            {
                p.Run(() => { if (pImageFolder.g_FLoaded) pImageFolder.g_Form.Close(); });
                pImageFolder.g_ImageFolder_Directory = folder;
            }
        }

        [Fact]
        public void ExportedPictureOpensAgainWithTheImageAndWithDataTheRegionGrid()
        {
            string plain = Path.Combine(dir, "e.png"), data = Path.Combine(dir, "e.bmp");
            ushort[,] pic = new ushort[480, 640];
            // The left half is 12000 and the right half 18000, which are 20 C and 80 C, both
            // inside the 10 to 90 C gray scale set next.
            for (int y = 0; y < 480; y++) for (int x = 0; x < 640; x++) pic[y, x] = (ushort)(x < 320 ? 12000 : 18000);
            uPalette.E_PaletteType type = p.Run(() => uPalette.g_PalType);
            double max = p.Run(() => uPalette.g_AbsMaxC), min = p.Run(() => uPalette.g_AbsMinC);
            try
            {
                p.Run(() => SetPalette(uPalette.E_PaletteType.gray, 10, 90));
                Show(pic);
                // Pumps messages so the display and the grid are laid out before their sizes are
                // read.
                p.Pump(200);
                Size disp = p.Run(() => Find(uMain.VUi, "panDisplay").Size);
                int side = p.Run(() => Find(uMain.VUi, "picPalette").Width + Find(uMain.VUi, "picPaletteScale").Width);
                int grid = p.Run(() => Find(uMain.VUi, "dgvDataGrid").Height);
                // The sum of all column widths, which can be more than the grid's width on screen.
                int columns = p.Run(() => ((DataGridView)Find(uMain.VUi, "dgvDataGrid")).Columns.Cast<DataGridViewColumn>().Sum(c => c.Width));
                // The first argument chooses whether the data grid is drawn into the picture.
                Assert.True(p.Run(() => uExport.ExportImage(false, plain, false)));
                Assert.True(p.Run(() => uExport.ExportImage(true, data, false)));
                using (Bitmap a = new Bitmap(plain))
                {
                    // The plain export is as wide as the display plus the palette bar and its
                    // scale.
                    Assert.Equal(disp.Width + side, a.Width);
                    Assert.True(a.Height >= disp.Height);
                    // 20 C on the left, 80 C on the right: dark and light grey
                    Color cold = a.GetPixel(disp.Width / 4, disp.Height / 2), hot = a.GetPixel(disp.Width * 3 / 4, disp.Height / 2);
                    // With a gray palette, the 80 C half must be clearly lighter than the 20 C
                    // half.
                    Assert.True(hot.GetBrightness() > cold.GetBrightness() + 0.3, cold + " " + hot);
                }
                using (Bitmap b = new Bitmap(data))
                {
                    // The data export adds the grid's height below the display. Its width must
                    // reach the full sum of the column widths, and a pixel 50 to the left of that
                    // sum must not be white.
                    Assert.Equal(disp.Height + grid, b.Height);
                    // the header of the last column drawn, not the background
                    Assert.True(b.Width >= columns && b.GetPixel(columns - 50, disp.Height + 10).ToArgb() != Color.White.ToArgb(), "the whole grid, also the Min and Mean columns beyond its width on screen");
                }
            }
            finally
            {
                p.Run(() => SetPalette(type, min, max));
            }
            Assert.Empty(p.TakeMessages());
        }

        [Fact]
        public void TemperatureAndRadianceExportsHoldEveryPixelsValue()
        {
            string tTxt = Path.Combine(dir, "t.txt"), tImb = Path.Combine(dir, "t.imb"), rTxt = Path.Combine(dir, "r.txt"), rImb = Path.Combine(dir, "r.imb");
            ushort[,] pic = p.Run(() => Pattern(8));
            Show(pic);
            // && stops at the first export that fails, so any failure fails this assertion.
            Assert.True(p.Run(() => uImage.ExportTempArray(tTxt) && uImage.ExportTempArray(tImb) && uImage.ExportEmittanceArray(rTxt) && uImage.ExportEmittanceArray(rImb)));

            string[] tRows = File.ReadAllLines(tTxt), rRows = File.ReadAllLines(rTxt);
            byte[] tBin = File.ReadAllBytes(tImb), rBin = File.ReadAllBytes(rImb);
            Assert.Equal(480, tRows.Length);
            Assert.Equal(480, rRows.Length);
            // One 4-byte float per pixel, 640 × 480 of them, stored row by row.
            Assert.Equal(640 * 480 * 4, tBin.Length);
            Assert.Equal(640 * 480 * 4, rBin.Length);
            // Checks every 7th row and every 3rd column, which is enough to catch a shifted row or
            // column.
            for (int y = 0; y < 480; y += 7)
            {
                string[] t = tRows[y].Split('\t'), r = rRows[y].Split('\t');
                Assert.Equal(640, t.Length);
                // Worked numbers for a count of 13650: 36.5 C, 309.66 K and 5.6704E-8 × 309.66^4 ≈
                // 521.4. The text files hold these rounded to 2 and 1 decimals; the binary files
                // hold them as single floats.
                for (int x = 0; x < 640; x += 3)
                {
                    double c = (pic[y, x] - 10000) / 100.0, k = c + 273.16, w = 5.6704E-8 * Math.Pow(k, 4);
                    Assert.Equal(Math.Round(c, 2), double.Parse(t[x]));
                    Assert.Equal(Math.Round(w, 1), double.Parse(r[x]));
                    Assert.Equal((float)c, BitConverter.ToSingle(tBin, 4 * (y * 640 + x)));
                    Assert.Equal((float)w, BitConverter.ToSingle(rBin, 4 * (y * 640 + x)));
                }
            }
            Assert.Empty(p.TakeMessages());
        }

        [Fact]
        public void RadianceExportIsRefusedForASubtractedImage()
        {
            string file = Path.Combine(dir, "sub.txt");
            uPalette.E_PaletteType type = p.Run(() => uPalette.g_PalType);
            try
            {
                p.Run(() => uImage.Set_SubtractMode(uImage.E_SubtractMode.on));
                // Messages from switching subtraction on are taken here, so the next check counts
                // only the refusal's message.
                p.TakeMessages();
                Assert.False(p.Run(() => uImage.ExportEmittanceArray(file)));
                Assert.Contains("subtraction", Assert.Single(p.TakeMessages()));
                // The refusal happens before any file is created.
                Assert.False(File.Exists(file));
            }
            finally
            {
                // Subtraction is turned off and the palette type put back, as KeepReference's
                // action does.
                p.Run(() => { uImage.Set_SubtractMode(uImage.E_SubtractMode.off); SetPalette(type, uPalette.g_AbsMinC, uPalette.g_AbsMaxC); });
            }
        }

        [Fact]
        public void ScreenshotIsAPictureOfTheScreen()
        {
            string file = Path.Combine(dir, "s.bmp");
            Show(p.Run(() => Pattern(9)));
            // Pumps messages so the window is drawn before the screen is captured.
            p.Pump(200);
            p.Run(() => uExport.ExportScreenshot(file));
            using (Bitmap b = new Bitmap(file))
            {
                // The screenshot covers the whole bounds of the primary screen.
                Assert.Equal(p.Run(() => Screen.PrimaryScreen.Bounds.Size), b.Size);
            }
            Assert.Empty(p.TakeMessages());
        }

        [Fact]
        public void PrintDrawsTheImageWithItsDataInsideThePageMargins()
        {
            ushort[,] pic = new ushort[480, 640];
            // The same two halves as in the export test, 20 C and 80 C.
            for (int y = 0; y < 480; y++) for (int x = 0; x < 640; x++) pic[y, x] = (ushort)(x < 320 ? 12000 : 18000);
            uPalette.E_PaletteType type = p.Run(() => uPalette.g_PalType);
            double max = p.Run(() => uPalette.g_AbsMaxC), min = p.Run(() => uPalette.g_AbsMinC);
            p.Run(() => SetPalette(uPalette.E_PaletteType.gray, 10, 90));
            Show(pic);
            p.Pump(200);
            Size disp = p.Run(() => Find(uMain.VUi, "panDisplay").Size);
            // The margins lie inside an 850 by 1100 page, the size of the bitmap the page is drawn
            // on.
            Rectangle margins = new Rectangle(100, 100, 650, 900);
            using (Bitmap page = new Bitmap(850, 1100))
            {
                p.Run(() =>
                {
                    // the document as ShowPrintImageDialog builds it; its page is drawn on a bitmap
                    // (no printer here, and PrintDocument.Print wants one even for a preview)
                    using (PrintDocument doc = new PrintDocument())
                    using (Graphics g = Graphics.FromImage(page))
                    {
                        g.Clear(Color.White);
                        // The page handler is a private static method, so it is reached by
                        // reflection.
                        MethodInfo handler = typeof(uImage).GetMethod("p_PrintDoc_PrintPage", BindingFlags.NonPublic | BindingFlags.Static);
                        doc.PrintPage += (PrintPageEventHandler)Delegate.CreateDelegate(typeof(PrintPageEventHandler), handler);
                        // The margin bounds come first, then the page bounds. No page settings are
                        // passed.
                        PrintPageEventArgs e = new PrintPageEventArgs(g, margins, new Rectangle(0, 0, 850, 1100), null);
                        // OnPrintPage is protected, so it is invoked by reflection. It raises
                        // PrintPage, which runs the handler with these arguments.
                        typeof(PrintDocument).GetMethod("OnPrintPage", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(doc, new object[] { e });
                        // The image and its data fit on one page.
                        Assert.False(e.HasMorePages);
                    }
                });
                // the picture fills the margin width, keeps its shape and nothing is drawn outside
                Rectangle drawn = Rectangle.Empty;
                // Finds the bounding box of all non-white pixels, sampling every second pixel in
                // both directions.
                for (int y = 0; y < page.Height; y += 2)
                    for (int x = 0; x < page.Width; x += 2)
                        if (page.GetPixel(x, y).ToArgb() != Color.White.ToArgb())
                            drawn = drawn.IsEmpty ? new Rectangle(x, y, 1, 1) : Rectangle.Union(drawn, new Rectangle(x, y, 1, 1));
                Assert.True(margins.Contains(drawn), drawn.ToString());
                // Up to 4 pixels short is allowed, because the sampling steps by 2.
                Assert.True(drawn.Width >= margins.Width - 4, drawn.ToString());
                // left half of the image cold, right half hot, as on the screen
                float scale = (float)drawn.Width / (disp.Width + p.Run(() => Find(uMain.VUi, "picPalette").Width + Find(uMain.VUi, "picPaletteScale").Width));
                Color cold = page.GetPixel(margins.Left + (int)(disp.Width / 4 * scale), margins.Top + (int)(disp.Height / 2 * scale));
                Color hot = page.GetPixel(margins.Left + (int)(disp.Width * 3 / 4 * scale), margins.Top + (int)(disp.Height / 2 * scale));
                Assert.True(hot.GetBrightness() > cold.GetBrightness() + 0.3, cold + " " + hot);
            }
            p.Run(() => SetPalette(type, min, max));
            Assert.Empty(p.TakeMessages());
        }
    }
}
