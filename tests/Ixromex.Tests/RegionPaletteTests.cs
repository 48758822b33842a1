using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Ixromex.npMsgBox;
using Ixromex.npRegInfo;
using Ixromex.npRegSettings;
using Ixromex.nuCal;
using Ixromex.nuDisplay;
using Ixromex.nuGraphics;
using Ixromex.nuImage;
using Ixromex.nuPalette;
using Ixromex.nvUi;
using Matrox.MatroxImagingLibrary;
using Xunit;

namespace Ixromex.Tests
{
    /// <summary>
    /// Puts known pixels into the program's image, drives the main window's display and controls
    /// the way a user does, and puts everything back afterwards.
    /// </summary>
    public abstract class DisplayTestBase : IDisposable
    {
        protected readonly ProgramFixture p;
        readonly ushort[] image;
        uPalette.E_PaletteType pal;
        double absMin, absMax, rangeMin, rangeMax;

        protected DisplayTestBase(ProgramFixture p)
        {
            this.p = p;
            image = new ushort[uCal.g_ImageSizeX * uCal.g_ImageSizeY];
            p.Run(() =>
            {
                MIL.MbufGet(uImage.g_milAbsU16, image);
                pal = uPalette.g_PalType;
                absMin = uPalette.g_AbsMinC; absMax = uPalette.g_AbsMaxC;
                rangeMin = uPalette.g_SliderScaleRangeMinC; rangeMax = uPalette.g_SliderScaleRangeMaxC;
                // 20 C plus 0.01 C per column and 0.02 C per row: pixel (x, y) holds 12000 + x + 2y
                // (the calibration has 10000 counts at 0 C and 100 counts per degree)
                Assert.Equal(new[] { 10000, 100 }, new[] { uCal.g_16Bit0, uCal.g_16BitResolution });
                ushort[] known = new ushort[image.Length];
                for (int i = 0; i < known.Length; i++) known[i] = (ushort)(12000 + i % uCal.g_ImageSizeX + 2 * (i / uCal.g_ImageSizeX));
                MIL.MbufPut(uImage.g_milAbsU16, known);
                uImage.ProcessImage(uImage.E_CaptureType.noCapture, false, false, false);
            });
        }

        public void Dispose()
        {
            p.Run(() =>
            {
                foreach (Form f in new Form[] { pRegInfo.g_Form, pRegSettings.g_Form }) if (f != null && !f.IsDisposed) f.Close();
                uDisplay.Set_DisplayTool(uDisplay.E_SelectedTool.pointer);
                uGraphics.DeleteAllRegions(false);
                uDisplay.ZoomPanOutFull(true);
                uPalette.SetIni_PaletteType(pal, false, true);
                uPalette.CheckAndAssignSliderMinMaxValues(absMin, absMax, uPalette.E_Slider.max, false);
                uPalette.g_SliderScaleRangeMinC = rangeMin; uPalette.g_SliderScaleRangeMaxC = rangeMax;
                uMain.VUi.IDrawSliderScale(rangeMin, rangeMax);
                uPalette.DrawCurrentSliderPositions();
                MIL.MbufPut(uImage.g_milAbsU16, image);
                uImage.ProcessImage(uImage.E_CaptureType.noCapture, false, false, false);
            });
            p.Pump(100);
            p.TakeMessages();
        }

        protected static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        protected static T Ui<T>(string name) { return Field<T>(uMain.VUi, name); }

        protected static void Mouse(Control c, string ev, MouseButtons b, int x, int y)
        {
            typeof(Control).GetMethod(ev, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { new MouseEventArgs(b, 1, x, y, 0) });
        }

        /// <summary>Chooses a drawing tool as its button does, then draws with the mouse on the display;
        /// lines of several points end with a right click.</summary>
        private protected void Draw(uDisplay.E_SelectedTool tool, params int[] xy)
        {
            int regions = uGraphics.g_NumRegions;
            long processed = uImage.g_ProcessID;
            p.Run(() =>
            {
                uDisplay.Set_DisplayTool(tool);
                Panel d = Ui<Panel>("panDisplay");
                bool poly = tool == uDisplay.E_SelectedTool.polygon || tool == uDisplay.E_SelectedTool.polyline;
                for (int k = 0; k < xy.Length; k += 2)
                {
                    Mouse(d, "OnMouseMove", k == 0 || poly ? MouseButtons.None : MouseButtons.Left, xy[k], xy[k + 1]);
                    if (k == 0 || poly) Mouse(d, "OnMouseDown", MouseButtons.Left, xy[k], xy[k + 1]);
                    if (poly || k == xy.Length - 2) Mouse(d, "OnMouseUp", MouseButtons.Left, xy[k], xy[k + 1]);
                }
                if (poly) Mouse(d, "OnMouseDown", MouseButtons.Right, xy[xy.Length - 2], xy[xy.Length - 1]);
            });
            // the new region is counted at once; its statistics come with the image processed after it
            for (int i = 0; i < 500 && !p.Run(() => uGraphics.g_NumRegions == regions + 1 && uImage.g_ProcessID > processed && !uImage.g_ProcessImageBusy); i++) p.Pump(20);
            Assert.Equal(regions + 1, uGraphics.g_NumRegions);
        }

        /// <summary>Area, max, min and mean of a row of the region data grid.</summary>
        protected string[] Row(int r)
        {
            return p.Run(() =>
            {
                DataGridViewRow row = Ui<DataGridView>("dgvDataGrid").Rows[r];
                return new[] { 5, 6, 7, 8 }.Select(c => Convert.ToString(row.Cells[c].Value)).ToArray();
            });
        }

        protected static long Shape(int r)
        {
            MIL_INT t = 0;
            MIL.MgraInquireList(uGraphics.g_glGraphics, MIL.M_GRAPHIC_INDEX(r), MIL.M_DEFAULT, MIL.M_GRAPHIC_TYPE, ref t);
            return t;
        }

        /// <summary>The colour the display shows at a point of the display window.</summary>
        protected static Color Shown(int x, int y)
        {
            Panel d = Ui<Panel>("panDisplay");
            using (Bitmap bm = new Bitmap(d.Width, d.Height))
            {
                d.DrawToBitmap(bm, new Rectangle(0, 0, d.Width, d.Height));
                return bm.GetPixel(x, y);
            }
        }
    }

    [Collection("Program")]
    public class RegionTests : DisplayTestBase
    {
        public RegionTests(ProgramFixture p) : base(p) { }

        [Fact]
        public void DrawnRegionsShowTheStatisticsOfTheirPixelsInTheDataGrid()
        {
            Draw(uDisplay.E_SelectedTool.rectangle, 10, 20, 30, 40);
            Draw(uDisplay.E_SelectedTool.line, 100, 50, 140, 50);
            Draw(uDisplay.E_SelectedTool.point, 200, 100);
            Draw(uDisplay.E_SelectedTool.ellipse, 300, 100, 340, 120);
            Draw(uDisplay.E_SelectedTool.polygon, 400, 100, 420, 120, 400, 140);
            Draw(uDisplay.E_SelectedTool.polyline, 500, 100, 520, 100, 520, 120);

            Assert.Equal(6, uGraphics.g_NumRegions);
            // the display labels the regions, after them in its graphic list, while the tool stays selected
            Assert.Equal(uDisplay.E_SelectedTool.polyline, uDisplay.g_SelectedTool);
            p.Run(() => { MIL_INT n = 0; MIL.MgraInquireList(uGraphics.g_glGraphics, MIL.M_LIST, MIL.M_DEFAULT, MIL.M_NUMBER_OF_GRAPHICS, ref n); Assert.True(n > 6); });
            p.Run(() => Assert.Equal(new[] { MIL.M_GRAPHIC_TYPE_RECT, MIL.M_GRAPHIC_TYPE_LINE, MIL.M_GRAPHIC_TYPE_DOT, MIL.M_GRAPHIC_TYPE_ARC, MIL.M_GRAPHIC_TYPE_POLYGON, MIL.M_GRAPHIC_TYPE_POLYLINE },
                                     Enumerable.Range(0, 6).Select(Shape).ToArray()));
            // x 10..30, y 20..40: 441 pixels from 12050 to 12110, mean at the centre (20, 30)
            Assert.Equal(new[] { "441", "21.10", "20.50", "20.80" }, Row(0));
            // x 100..140 on row 50
            Assert.Equal(new[] { "41", "22.40", "22.00", "22.20" }, Row(1));
            Assert.Equal(new[] { "1", "24.00", "24.00", "24.00" }, Row(2));
            // the ellipse around (320, 110) is symmetric: its mean is the centre pixel, 12540
            string[] ellipse = Row(3);
            Assert.Equal("25.40", ellipse[3]);
            Assert.Equal(25.40, (double.Parse(ellipse[1]) + double.Parse(ellipse[2])) / 2, 2);
            // the triangle holds 21 - |y - 120| pixels from x 400 on each row y 100..140: 441
            // pixels, x + 2y from 600 to 680, mean 400 + 2870 / 441 + 240
            Assert.Equal(new[] { "441", "26.80", "26.00", "26.47" }, Row(4));
            // 21 pixels on row 100 (700..720) and 20 in column 520 (722..760): mean 29730 / 41
            Assert.Equal(new[] { "41", "27.60", "27.00", "27.25" }, Row(5));
            Assert.Empty(p.TakeMessages());
        }

        [Fact]
        public void TheRegionPanelMovesCopiesAndDeletesRegionsWithTheirSettings()
        {
            Draw(uDisplay.E_SelectedTool.rectangle, 10, 20, 30, 40);
            Draw(uDisplay.E_SelectedTool.line, 100, 50, 140, 50);
            Draw(uDisplay.E_SelectedTool.point, 200, 100);
            p.Run(() =>
            {
                // the pointer tool lets the labels of the regions be drawn after them
                uDisplay.Set_DisplayTool(uDisplay.E_SelectedTool.pointer);
                pRegSettings.g_Name[1] = "Line";
                // the line moves below the point
                uGraphics.SelectRegion(1, true);
                uGraphics.ShiftRegionPosition(false);
            });
            p.Pump(200);
            Assert.Equal(2, uGraphics.g_RegSelected);
            Assert.Equal(new[] { MIL.M_GRAPHIC_TYPE_RECT, MIL.M_GRAPHIC_TYPE_DOT, MIL.M_GRAPHIC_TYPE_LINE }, p.Run(() => Enumerable.Range(0, 3).Select(Shape).ToArray()));
            Assert.Equal(new[] { "", "Line" }, new[] { pRegSettings.g_Name[1], pRegSettings.g_Name[2] });
            Assert.Equal(new[] { "1", "24.00", "24.00", "24.00" }, Row(1));
            Assert.Equal(new[] { "41", "22.40", "22.00", "22.20" }, Row(2));

            // a pasted copy of the rectangle lies 5 pixels right and down: x 15..35, y 25..45
            p.Run(() => { uGraphics.SelectRegion(0, true); uGraphics.CopyRegion(); uGraphics.PasteRegion(false); });
            p.Pump(200);
            Assert.Equal(4, uGraphics.g_NumRegions);
            Assert.Equal(new[] { "441", "21.25", "20.65", "20.95" }, Row(3));

            // deleting the point moves the line and the copy up
            p.Run(() => { uGraphics.SelectRegion(1, true); uGraphics.DeleteRegion(); });
            p.Pump(200);
            Assert.Equal(3, uGraphics.g_NumRegions);
            Assert.Equal("Line", pRegSettings.g_Name[1]);
            Assert.Equal(new[] { "41", "22.40", "22.00", "22.20" }, Row(1));
            Assert.Equal(new[] { "441", "21.25", "20.65", "20.95" }, Row(2));
            Assert.Empty(p.TakeMessages());
        }

        [Fact]
        public void SavedRegionsOpenAgainTheSame()
        {
            string file = Path.Combine(Path.GetTempPath(), "ixromex-regions-" + Guid.NewGuid().ToString("N") + ".orgn");
            try
            {
                Draw(uDisplay.E_SelectedTool.rectangle, 10, 20, 30, 40);
                Draw(uDisplay.E_SelectedTool.ellipse, 300, 100, 340, 120);
                Draw(uDisplay.E_SelectedTool.polygon, 400, 100, 420, 120, 400, 140);
                string[][] before = Enumerable.Range(0, 3).Select(Row).ToArray();
                p.Run(() =>
                {
                    pRegSettings.g_Name[2] = "Chip_2";
                    pRegSettings.g_TestStat[2] = pRegSettings.E_Stat.maxAndMin;
                    pRegSettings.g_HighLimAbsC[2] = 40.5;
                    pRegSettings.g_LowLimAbsC[2] = 10.25;
                    pRegSettings.g_Emissivity[2] = 0.9;
                    Assert.True(uGraphics.SaveReg(file, true));
                    uGraphics.DeleteAllRegions(true);
                    Assert.True(uGraphics.OpenReg(file, true, false));
                });
                p.Pump(200);

                Assert.Equal(3, uGraphics.g_NumRegions);
                p.Run(() =>
                {
                    Assert.Equal(new[] { MIL.M_GRAPHIC_TYPE_RECT, MIL.M_GRAPHIC_TYPE_ARC, MIL.M_GRAPHIC_TYPE_POLYGON }, Enumerable.Range(0, 3).Select(Shape).ToArray());
                    double rx = 0, ry = 0;
                    MIL.MgraInquireList(uGraphics.g_glGraphics, MIL.M_GRAPHIC_INDEX(1), MIL.M_DEFAULT, MIL.M_RADIUS_X, ref rx);
                    MIL.MgraInquireList(uGraphics.g_glGraphics, MIL.M_GRAPHIC_INDEX(1), MIL.M_DEFAULT, MIL.M_RADIUS_Y, ref ry);
                    Assert.Equal(new[] { 20.0, 10.0 }, new[] { rx, ry });
                    Assert.Equal("Chip_2", pRegSettings.g_Name[2]);
                    Assert.Equal(pRegSettings.E_Stat.maxAndMin, pRegSettings.g_TestStat[2]);
                    Assert.Equal(new[] { 40.5, 10.25, 0.9 }, new[] { pRegSettings.g_HighLimAbsC[2], pRegSettings.g_LowLimAbsC[2], Math.Round(pRegSettings.g_Emissivity[2], 6) });
                });
                Assert.Equal(before[0], Row(0));
                Assert.Equal(before[1], Row(1));
                // the emissivity of 0.9 that came with the polygon raises its temperatures above
                // the 26.00 to 26.80 of the pixels: the object is warmer than the background
                string[] chip = Row(2);
                Assert.Equal("441", chip[0]);
                Assert.True(double.Parse(chip[2]) > 26.00 && double.Parse(chip[1]) > 26.80, string.Join(" ", chip));
                Assert.Empty(p.TakeMessages());
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void OpeningRegionsKeepsTheRegionsWhenRefusedOrWhenTheFileHasNone()
        {
            string file = Path.Combine(Path.GetTempPath(), "ixromex-regions-" + Guid.NewGuid().ToString("N") + ".orgn");
            string image = Path.ChangeExtension(file, ".oimg");
            try
            {
                // no regions: nothing is saved
                Assert.False(p.Run(() => uGraphics.SaveReg(file, true)));
                Assert.False(File.Exists(file));

                Draw(uDisplay.E_SelectedTool.point, 200, 100);
                p.Run(() => uGraphics.SaveReg(file, true));
                Draw(uDisplay.E_SelectedTool.line, 100, 50, 140, 50);

                // the user declines to clear the existing regions
                p.Reply = pMsgBox.E_Return.no;
                try { Assert.False(p.Run(() => uGraphics.OpenReg(file, true, true))); }
                finally { p.Reply = pMsgBox.E_Return.ok; }
                Assert.Contains("Do you want to clear the existing regions", Assert.Single(p.TakeMessages()));
                Assert.Equal(2, uGraphics.g_NumRegions);

                // an image saved without regions holds none to open
                p.Run(() => uImage.SaveImage(image, DateTime.Now, uImage.g_milAbsU16, uImage.g_milRefU16, false, false, false));
                Assert.False(p.Run(() => uGraphics.OpenReg(image, true, false)));
                Assert.Contains("No region data", Assert.Single(p.TakeMessages()));
                Assert.Equal(2, uGraphics.g_NumRegions);
                Assert.Equal(new[] { "41", "22.40", "22.00", "22.20" }, Row(1));
            }
            finally
            {
                File.Delete(file);
                File.Delete(image);
                File.Delete(Path.ChangeExtension(image, ".jpg"));
            }
        }

        [Fact]
        public void RegionSettingsTestTheSelectedRegionAgainstItsLimits()
        {
            Draw(uDisplay.E_SelectedTool.rectangle, 10, 20, 30, 40);
            Draw(uDisplay.E_SelectedTool.line, 100, 50, 140, 50);
            p.Run(() =>
            {
                uDisplay.Set_DisplayTool(uDisplay.E_SelectedTool.pointer);
                pRegSettings.Showform(uMain.VUi);
                uGraphics.SelectRegion(0, true);
            });
            p.Pump(200);
            object form = pRegSettings.g_Form;
            NumericUpDown high = Field<NumericUpDown>(form, "nudHighLimitAbs"), low = Field<NumericUpDown>(form, "nudLowLimitAbs");
            p.Run(() =>
            {
                Assert.Equal("1", Field<Label>(form, "lblRegionSelected").Text);
                // test the maximum (21.10) against a high limit of 21.00
                pRegSettings.SetIni_TestStat(pRegSettings.E_Stat.max, true);
                Field<TextBox>(form, "txtName").Text = "Die";
                high.Value = 21.0m;
            });
            p.Pump(200);
            DataGridView grid = Ui<DataGridView>("dgvDataGrid");
            Func<int, Color> cell = c => p.Run(() => grid.Rows[0].Cells[c].Style.BackColor);
            Func<long> outline = () => p.Run(() => { MIL_INT c = 0; MIL.MgraInquireList(uGraphics.g_glGraphics, MIL.M_GRAPHIC_INDEX(0), MIL.M_DEFAULT, MIL.M_COLOR, ref c); return (long)c; });
            Assert.Equal(new object[] { "Die", "21.0" }, p.Run(() => new[] { grid.Rows[0].Cells[1].Value, grid.Rows[0].Cells[2].Value }));
            Assert.Equal(pRegSettings.E_StatResult.highLimit, pRegSettings.g_TestResult[0]);
            Assert.Equal(Color.FromArgb(255, 0, 0).ToArgb(), cell(6).ToArgb());
            Assert.Equal(MIL.M_COLOR_RED, outline());

            // 21.20 lets it pass
            p.Run(() => high.Value = 21.2m);
            p.Pump(200);
            Assert.Equal(pRegSettings.E_StatResult.pass, pRegSettings.g_TestResult[0]);
            Assert.Equal(Color.FromArgb(0, 196, 0).ToArgb(), cell(6).ToArgb());
            Assert.Equal(MIL.M_COLOR_GREEN, outline());

            // a low limit above the high limit is held at the high limit
            p.Run(() => low.Value = 25m);
            p.Pump(200);
            Assert.Equal(21.2, pRegSettings.g_LowLimAbsC[0], 6);
            // the other region keeps its own settings
            Assert.Equal(new[] { pRegSettings.g_DefName, pRegSettings.g_DefHighLimAbs.ToString("0.0") }, p.Run(() => new[] { Convert.ToString(grid.Rows[1].Cells[1].Value), Convert.ToString(grid.Rows[1].Cells[2].Value) }));
            Assert.Equal(pRegSettings.E_StatResult.none, pRegSettings.g_TestResult[1]);

            // in Fahrenheit a subtraction limit is a difference: 9 F is 5 C, and shows as 9 again
            NumericUpDown highSub = Field<NumericUpDown>(form, "nudHighLimitSub");
            try
            {
                p.Run(() => { npUserPref.pUserPref.SetIni_Units(npUserPref.pUserPref.E_Units.english, false); highSub.Value = 9m; });
                Assert.Equal(5.0, pRegSettings.g_HighLimSubC[0], 6);
                // the grid's limit columns of the other region follow the unit
                Assert.Equal(new[] { (pRegSettings.g_HighLimAbsC[1] * 1.8 + 32).ToString("0.0"), (pRegSettings.g_LowLimAbsC[1] * 1.8 + 32).ToString("0.0") },
                             p.Run(() => new[] { Convert.ToString(grid.Rows[1].Cells[2].Value), Convert.ToString(grid.Rows[1].Cells[3].Value) }));
                p.Run(() => { pRegSettings.SetIni_vRegionSettings(); Assert.Equal(9m, highSub.Value); });
            }
            finally
            {
                p.Run(() => npUserPref.pUserPref.SetIni_Units(npUserPref.pUserPref.E_Units.metric, false));
            }
            Assert.Empty(p.TakeMessages());
        }

        [Fact]
        public void RegionInformationDescribesTheSelectedShape()
        {
            Draw(uDisplay.E_SelectedTool.rectangle, 10, 20, 30, 40);
            Draw(uDisplay.E_SelectedTool.ellipse, 300, 100, 340, 120);
            Draw(uDisplay.E_SelectedTool.line, 100, 50, 130, 90);
            p.Run(() => { uDisplay.Set_DisplayTool(uDisplay.E_SelectedTool.pointer); pRegInfo.Showform(uMain.VUi); });
            p.Pump(200);
            Func<int, string[]> info = r => p.Run(() =>
            {
                uGraphics.SelectRegion(r, true);
                object f = pRegInfo.g_Form;
                return new[] { "lblType", "lblRectWidth", "lblRectHeight", "lblRadiusX", "lblRadiusY", "lblLineLength", "lblStdDev", "cboPosition" }
                    .Select(n => Field<Control>(f, n).Text.Trim()).ToArray();
            });
            // 21 x 21 pixels of x + 2y: variance (21² - 1) / 12 · (1 + 4) = 183.3, deviation 13.54 counts
            Assert.Equal(new[] { "Rectangle", "20.00", "20.00", "", "", "", "0.135°C", "(20.00,30.00)" }, info(0));
            Assert.Equal(new[] { "Ellipse", "", "", "20.00", "10.00", "", info(1)[6], "(320.00,110.00)" }, info(1));
            Assert.Equal(new[] { "Line", "", "", "", "", "50.00", info(2)[6], "pt0: 100.00, 50.00" }, info(2));
            Assert.Empty(p.TakeMessages());
        }

        [Fact]
        public void NoMoreThanTenRegionsCanBeDrawn()
        {
            for (int i = 0; i < 10; i++) Draw(uDisplay.E_SelectedTool.point, 10 + 10 * i, 10);
            Assert.Equal(10, uGraphics.g_NumRegions);
            // the point tool tells at once that it cannot draw an eleventh region, and so does
            // any other shape tool
            Assert.Equal("A maximum of 10 regions can be created.", Assert.Single(p.TakeMessages()));
            p.Run(() => uDisplay.Set_DisplayTool(uDisplay.E_SelectedTool.pointer));
            p.Run(() => uDisplay.Set_DisplayTool(uDisplay.E_SelectedTool.rectangle));
            Assert.Equal("A maximum of 10 regions can be created.", Assert.Single(p.TakeMessages()));
            Assert.Equal(uDisplay.E_SelectedTool.pointer, uDisplay.g_SelectedTool);
            // the tenth point sits at (100, 10)
            Assert.Equal(new[] { "1", "21.20", "21.20", "21.20" }, Row(9));
        }
    }

    [Collection("Program")]
    public class PaletteDisplayTests : DisplayTestBase
    {
        public PaletteDisplayTests(ProgramFixture p) : base(p) { }

        void SetSliders(decimal min, decimal max)
        {
            p.Run(() => { Ui<NumericUpDown>("nudSliderMin").Value = min; Ui<NumericUpDown>("nudSliderMax").Value = max; });
        }

        [Fact]
        public void ThePaletteChoiceColoursTheDisplayedImage()
        {
            // 20.00 to 31.99 C spans the 1200 counts 12000 to 13199
            SetSliders(20m, 31.99m);
            Assert.Equal(new[] { 20.0, 31.99 }, new[] { uPalette.g_AbsMinC, uPalette.g_AbsMaxC });
            Func<uPalette.E_PaletteType, int[]> show = pal => p.Run(() =>
            {
                uPalette.SetIni_PaletteType(pal, false, true);
                uPalette.DrawCurrentSliderPositions();
                // pixels (0, y) hold 12000 + 2y
                return new[] { 0, 240, 300, 350, 479 }.Select(y => Shown(0, y).ToArgb() & 0xFFFFFF).ToArray();
            });
            // gray: 1 + 254 · (count - 12000) / 1200
            Assert.Equal(new[] { 0x010101, 0x676767, 0x808080, 0x959595, 0xCCCCCC }, show(uPalette.E_PaletteType.gray));
            // temperature: five bands of 240 counts; 12480 starts the third (160, 1, 1)
            Assert.Equal(0xA00101, show(uPalette.E_PaletteType.temperature)[1]);
            // spectrum: twelve bands of 100 counts; 12700 starts the eighth (1, 255, 1)
            Assert.Equal(0x01FF01, show(uPalette.E_PaletteType.spectrum)[3]);
            Assert.Empty(p.TakeMessages());
        }

        [Fact]
        public void AutoScaleFitsTheSlidersToThePixelRange()
        {
            // the image runs from 12000 (0, 0) to 13597 (639, 479): 20.00 to 35.97 C, widened by a
            // tenth of the span on each side and rounded to 0.01
            p.Run(() => uPalette.AutoScale());
            Assert.Equal(new[] { 18.40, 37.57 }, new[] { uPalette.g_AbsMinC, uPalette.g_AbsMaxC });
            Assert.Equal(new[] { 18.40m, 37.57m }, p.Run(() => new[] { Ui<NumericUpDown>("nudSliderMin").Value, Ui<NumericUpDown>("nudSliderMax").Value }));
            // the slider scale shows a quarter of the slider span, rounded to 0.1, beyond each slider
            Assert.Equal(new[] { 13.6, 42.37 }, new[] { Math.Round(uPalette.g_SliderScaleRangeMinC, 6), Math.Round(uPalette.g_SliderScaleRangeMaxC, 6) });

            // scaled to the selected rectangle (20.50 to 21.10) the widening is at least 0.1
            Draw(uDisplay.E_SelectedTool.rectangle, 10, 20, 30, 40);
            p.Run(() =>
            {
                uDisplay.Set_DisplayTool(uDisplay.E_SelectedTool.pointer);
                uGraphics.SelectRegion(0, true);
                uPalette.SetIni_ScaleToRegion(true);
                try { uPalette.AutoScale(); }
                finally { uPalette.SetIni_ScaleToRegion(false); }
            });
            Assert.Equal(new[] { 20.40, 21.20 }, new[] { uPalette.g_AbsMinC, uPalette.g_AbsMaxC });

            // auto scale on each image keeps sliders that hold the image with less than twice a
            // fifth of its span (3.194) to spare, and otherwise puts them a fifth beyond it
            SetSliders(17m, 42m);
            Assert.False(p.Run(() => uPalette.AutoScaleEach()));
            Assert.Equal(new[] { 17.0, 42.0 }, new[] { uPalette.g_AbsMinC, uPalette.g_AbsMaxC });
            SetSliders(17m, 43m);
            Assert.True(p.Run(() => uPalette.AutoScaleEach()));
            Assert.Equal(new[] { 16.81, 39.16 }, new[] { uPalette.g_AbsMinC, uPalette.g_AbsMaxC });

            // a maximum typed below the minimum is held 0.01 above it
            SetSliders(20m, 19m);
            Assert.Equal(new[] { 20.0, 20.01 }, new[] { uPalette.g_AbsMinC, uPalette.g_AbsMaxC });
            Assert.Empty(p.TakeMessages());
        }

        [Fact]
        public void DraggingASliderMovesItsValueWithThePointerOnly()
        {
            SetSliders(20m, 80m);
            p.Run(() =>
            {
                uPalette.g_SliderScaleRangeMinC = 0; uPalette.g_SliderScaleRangeMaxC = 100;
                uMain.VUi.IDrawSliderScale(0, 100);
                uPalette.DrawCurrentSliderPositions();
            });
            PictureBox scale = Ui<PictureBox>("picSliderScale"), low = Ui<PictureBox>("picSliderLow"), high = Ui<PictureBox>("picSliderHi");
            // the scale draws 100 C over its height less 1 and two 10 pixel borders
            double perPixel = p.Run(() => 100.0 / (scale.Height - 21));
            Func<PictureBox, int, double[]> drag = (s, dy) => p.Run(() =>
            {
                Mouse(s, "OnMouseDown", MouseButtons.Left, 5, 5);
                Mouse(s, "OnMouseMove", MouseButtons.Left, 5, 5 + dy);
                return new[] { uPalette.g_AbsMinC, uPalette.g_AbsMaxC };
            });
            // holding a slider without moving the pointer leaves it on the pixel of its value
            double[] held = drag(low, 0);
            Assert.InRange(held[0], 20 - perPixel / 2 - 0.01, 20 + perPixel / 2 + 0.01);
            for (int k = 0; k < 3; k++) Assert.Equal(held, drag(low, 0));
            held = drag(high, 0);
            Assert.InRange(held[1], 80 - perPixel / 2 - 0.01, 80 + perPixel / 2 + 0.01);
            for (int k = 0; k < 3; k++) Assert.Equal(held, drag(high, 0));
            // 10 pixels down lowers the low slider by 10 pixels' worth, 10 up raises the high one
            Assert.Equal(held[0] - 10 * perPixel, drag(low, 10)[0], 1);
            Assert.Equal(held[1] + 10 * perPixel, drag(high, -10)[1], 1);

            // a wheel step over the upper half of the image moves the high slider, over the lower
            // half the low one, by 2% of the 100 C scale
            double[] before = { uPalette.g_AbsMinC, uPalette.g_AbsMaxC };
            p.Run(() =>
            {
                Panel d = Ui<Panel>("panDisplay");
                uMain.VUi.PanDisplay_MouseWheel(null, new MouseEventArgs(MouseButtons.None, 0, d.Left + 50, d.Top + 50, 120));
                uMain.VUi.PanDisplay_MouseWheel(null, new MouseEventArgs(MouseButtons.None, 0, d.Left + 50, d.Bottom - 50, -120));
            });
            Assert.Equal(new[] { before[0] - 2, before[1] + 2 }, new[] { Math.Round(uPalette.g_AbsMinC, 2), Math.Round(uPalette.g_AbsMaxC, 2) });
            Assert.Empty(p.TakeMessages());
        }

        [Fact]
        public void DraggingTheLowSliderWithMoveTogetherKeepsTheGapWhileSubtracting()
        {
            bool together = uPalette.g_MoveTogether;
            double subMin = uPalette.g_SubMinC, subMax = uPalette.g_SubMaxC;
            try
            {
                p.Run(() => { uImage.Set_SubtractMode(uImage.E_SubtractMode.on); uPalette.SetIni_MoveTogether(true); });
                SetSliders(-5m, 5m);
                Assert.Equal(new[] { -5.0, 5.0 }, new[] { uPalette.g_SubMinC, uPalette.g_SubMaxC });
                PictureBox low = Ui<PictureBox>("picSliderLow");
                p.Run(() =>
                {
                    Mouse(low, "OnMouseDown", MouseButtons.Left, 5, 5);
                    Mouse(low, "OnMouseMove", MouseButtons.Left, 5, 15);
                });
                // the low end moves down and the high end follows it 10 C above
                Assert.True(uPalette.g_SubMinC < -5);
                Assert.Equal(10.0, Math.Round(uPalette.g_SubMaxC - uPalette.g_SubMinC, 2));
            }
            finally
            {
                p.Run(() =>
                {
                    uPalette.SetIni_MoveTogether(together);
                    uPalette.g_SubMinC = subMin; uPalette.g_SubMaxC = subMax;
                    uImage.Set_SubtractMode(uImage.E_SubtractMode.off);
                });
            }
            Assert.Empty(p.TakeMessages());
        }

        [Fact]
        public void ZoomAndPanMoveTheViewThatTheProgramReadsPixelsThrough()
        {
            Func<double[]> view = () => p.Run(() =>
            {
                double z = 0, x = 0, y = 0;
                MIL.MdispInquire(uDisplay.g_milDisplay, MIL.M_ZOOM_FACTOR_X, ref z);
                MIL.MdispInquire(uDisplay.g_milDisplay, MIL.M_PAN_X, ref x);
                MIL.MdispInquire(uDisplay.g_milDisplay, MIL.M_PAN_Y, ref y);
                return new[] { z, x, y };
            });
            Func<int, int, string> spot = (x, y) => p.Run(() => { uMain.VUi.DisplaySpotCursorValue(x, y, true); return Ui<Label>("lblCursorTemp").Text; });
            Assert.Equal(new[] { 1.0, 0, 0 }, view());
            Assert.Equal("23.00 (100,100)", spot(100, 100));

            // a zoom-in click at (100, 100) works on (113, 115), which stays in place at twice the zoom
            p.Run(() => uDisplay.DisplayClicked(uDisplay.E_SelectedTool.zoomIn, 100, 100));
            Assert.Equal(new[] { 2.0, 56.5, 57.5 }, view());
            Assert.Equal("2x", p.Run(() => Ui<ToolStripLabel>("lblZoomLevel").Text));
            // display (100, 100) now shows pixel (106, 107)
            Assert.Equal("23.20 (106,107)", spot(100, 100));

            // dragging 20 pixels left and 10 up moves the view 10 and 5 image pixels
            p.Run(() => { uDisplay.PanMouseDown(new Point(200, 200)); uDisplay.PanMouseMove(new Point(180, 190)); });
            Assert.Equal(new[] { 2.0, 66.5, 62.5 }, view());
            // the view stops at the image edge: 640 - 640 / 2 and 480 - 480 / 2
            p.Run(() => uDisplay.PanMouseMove(new Point(-1000, -1000)));
            Assert.Equal(new[] { 2.0, 320, 240 }, view());
            // zooming out keeps the centre (480, 360) where it can: at zoom 1 the whole image shows
            p.Run(() => uDisplay.ClickToZoomOut());
            Assert.Equal(new[] { 1.0, 0, 0 }, view());
            Assert.Equal("1x", p.Run(() => Ui<ToolStripLabel>("lblZoomLevel").Text));
            Assert.Empty(p.TakeMessages());
        }
    }
}
