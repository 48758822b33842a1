/*
 * Tests that drive the running program through the shared ProgramFixture p. Each step that touches
 * the program runs inside p.Run, on the program's UI thread. p.Pump lets queued UI work go on,
 * p.TakeMessages gives the message-box texts raised, and p.Reply picks the answer to the next
 * prompts. Img turns temperatures into raw counts and back, loads such images, reads MIL buffers
 * into arrays and reaches private fields, handlers and plot data by reflection. ImageTests saves
 * the image and open forms before each test and restores them after it, and each test restores in
 * finally blocks the static settings it changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Ixromex.npHisto;
using Ixromex.npLineProf;
using Ixromex.nuCal;
using Ixromex.nuGraphics;
using Ixromex.nuImage;
using Matrox.MatroxImagingLibrary;
using NationalInstruments.UI;
using Xunit;

namespace Ixromex.Tests
{
    /// <summary>
    /// Known pixels through the program's image buffers, regions drawn through uGraphics, and the
    /// private parts of the windows reached by name.
    /// </summary>
    static class Img
    {
        /// <summary>
        /// Finds public and private, instance and static members, so Field and Call reach the
        /// windows' private controls and handlers as well as static fields of the program's
        /// classes.
        /// </summary>
        public const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        /// <summary>
        /// Counts are g_16Bit0 + tempC × g_16BitResolution, rounded to the nearest count: 0 °C
        /// gives g_16Bit0 itself and each further degree adds g_16BitResolution counts. Tests
        /// compare program buffers against Raw values, so both sides round the same way.
        /// </summary>
        public static ushort Raw(double tempC) { return (ushort)Math.Round(uCal.g_16Bit0 + tempC * uCal.g_16BitResolution); }

        // Puts an image of the given temperatures (°C) into the absolute image and processes it
        // the way an opened image is processed.
        public static void Load(Func<int, int, double> tempC)
        {
            // The array is indexed [y, x], row by row, while tempC is called as (x, y). A lambda
            // such as x < 100 ? 25 : 30 therefore splits the image by columns.
            ushort[,] px = new ushort[uCal.g_ImageSizeY, uCal.g_ImageSizeX];
            for (int y = 0; y < uCal.g_ImageSizeY; y++)
                for (int x = 0; x < uCal.g_ImageSizeX; x++)
                    px[y, x] = Raw(tempC(x, y));
            // Overwrites the absolute image in place; ImageTests keeps the image found at the
            // start of a test and writes it back in Dispose.
            MIL.MbufPut(uImage.g_milAbsU16, px);
            // Run after the put, so the final image, the region statistics and the open windows'
            // curves that tests read afterwards come from the new pixels.
            uImage.ProcessImage(uImage.E_CaptureType.noCapture, false, false, false);
        }

        public static ushort[,] Get(MIL_ID buf)
        {
            // The size comes from the buffer itself, so Get serves the image buffers, the capture
            // buffer and the emissivity tables alike. The result is [rows, columns], indexed [y,
            // x] as in Load.
            MIL_INT sx = 0, sy = 0;
            MIL.MbufInquire(buf, MIL.M_SIZE_X, ref sx);
            MIL.MbufInquire(buf, MIL.M_SIZE_Y, ref sy);
            ushort[,] px = new ushort[(long)sy, (long)sx];
            MIL.MbufGet(buf, px);
            return px;
        }

        /// <summary>
        /// Maps counts back to °C as (raw − g_16Bit0) / g_16BitResolution. The division is in
        /// double so fractions of a degree survive, and TempC(Raw(t)) gives t back to within half a
        /// count.
        /// </summary>
        public static double TempC(ushort raw) { return (raw - uCal.g_16Bit0) / (double)uCal.g_16BitResolution; }

        public static object Field(object o, string name)
        {
            // A Type passed in stands for its static fields, read with a null target. Any other
            // object is searched from its own runtime type upward.
            Type t = o as Type ?? o.GetType();
            // The walk up the base types is needed because GetField on a derived type does not
            // return private fields declared in a base class.
            for (; t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, Any);
                if (f != null) return f.GetValue(o is Type ? null : o);
            }
            // No type in the chain declares a field of that name.
            throw new MissingFieldException(name);
        }

        public static object Call(object o, string name, params object[] args)
        {
            // The method is looked up by name alone, so the name must not be overloaded, or
            // GetMethod throws AmbiguousMatchException. Arguments go to the private method as
            // given, and its return value comes back boxed, as with the bool of openETable or
            // saveStrip.
            return o.GetType().GetMethod(name, Any).Invoke(o, args);
        }

        /// <summary>
        /// The field's value is cast to T, so asking for the wrong control type throws
        /// InvalidCastException rather than giving null.
        /// </summary>
        public static T Control<T>(object form, string name) { return (T)Field(form, name); }

        // The X and Y data a graph plot holds.
        public static double[] Xs(Plot plot) { lock (Field(plot, "Sync")) return ((List<double>)Field(plot, "Xs")).ToArray(); }
        public static double[] Ys(Plot plot) { lock (Field(plot, "Sync")) return ((List<double>)Field(plot, "Ys")).ToArray(); }
    }

    /// <summary>
    /// Keeps the program's image and closes the windows and regions a test opened.
    /// </summary>
    public abstract class ImageTests : IDisposable
    {
        /// <summary>
        /// The fixture shared by every test of the Program collection; all work on the program goes
        /// through it.
        /// </summary>
        protected readonly ProgramFixture p;
        /// <summary>
        /// The absolute image found when the test started, written back and processed again in
        /// Dispose.
        /// </summary>
        readonly ushort[,] savedAbs;
        /// <summary>
        /// Forms already open before the test. Any form open at Dispose that is not in this list is
        /// closed.
        /// </summary>
        readonly List<Form> openBefore;

        protected ImageTests(ProgramFixture p)
        {
            this.p = p;
            // Mono posts every await continuation of the WinForms context through one static
            // control, made on the thread that first made a control. When a test on another
            // thread made one before the program started, continuations of the program's UI
            // thread (the histogram awaits its calculation) would go to that thread and never
            // run; the control is made again on the program's UI thread.
            p.Run(() =>
            {
                // The static field is looked up by name. Where the runtime has no such field, f is
                // null and nothing is changed.
                FieldInfo f = typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.NonPublic | BindingFlags.Static);
                Control c = f == null ? null : (Control)f.GetValue(null);
                // Replaced only when the control exists and belongs to another thread. The new
                // control is made inside this p.Run, on the thread that runs the program's
                // windows.
                if (c != null && c.InvokeRequired) { c = new Control(); c.CreateControl(); f.SetValue(null, c); }
            });
            // Read inside p.Run, on the program's UI thread, before the test changes anything.
            savedAbs = p.Run(() => Img.Get(uImage.g_milAbsU16));
            openBefore = p.Run(() => Application.OpenForms.Cast<Form>().ToList());
            // Discards message texts left by earlier tests, so that a test's closing
            // Assert.Empty(p.TakeMessages()) sees only what the test raised.
            p.TakeMessages();
        }

        public virtual void Dispose()
        {
            p.Run(() =>
            {
                // ToList copies the forms first, because closing a form removes it from
                // Application.OpenForms while the loop is still going through it.
                foreach (Form f in Application.OpenForms.Cast<Form>().Except(openBefore).ToList()) f.Close();
                // Regions drawn by the test go before the image is put back; DeleteAllRegions is
                // only called when g_NumRegions shows any.
                if (uGraphics.g_NumRegions > 0) uGraphics.DeleteAllRegions(false);
                // The saved image goes back and is processed again, so the final image and the
                // window curves are those found at the start of the test.
                MIL.MbufPut(uImage.g_milAbsU16, savedAbs);
                uImage.ProcessImage(uImage.E_CaptureType.noCapture, false, false, false);
            });
            // Pumping lets the closes and redraws queued above run before the leftover messages
            // are discarded.
            p.Pump(200);
            p.TakeMessages();
        }

        /// <summary>
        /// Polls up to 100 times with a p.Pump(50) between tries. get runs on the program's thread
        /// and done on the test thread. When the tries run out the last value is returned anyway,
        /// so the caller's assertion fails showing what was seen.
        /// </summary>
        protected T Wait<T>(Func<T> get, Func<T, bool> done)
        {
            T v = default(T);
            for (int i = 0; i < 100; i++) { v = p.Run(get); if (done(v)) return v; p.Pump(50); }
            return v;
        }
    }

    /// <summary>
    /// xUnit runs the tests of one collection one after another, never in parallel. These tests
    /// need that, since all of them change the program's static state.
    /// </summary>
    [Collection("Program")]
    public class AnalysisTests : ImageTests
    {
        public AnalysisTests(ProgramFixture p) : base(p) { }

        /// <summary>
        /// The 35 °C block covers x 98 to 102 and y 98 to 101: 5 × 4 = 20 pixels, all expected
        /// inside the rectangle. The histogram is filled after Showform returns, so its plot is
        /// read through Wait.
        /// </summary>
        [Fact]
        public void HistogramOfARegionCountsItsPixelsAtTheirTemperatures()
        {
            // 25 °C everywhere, a 5 x 4 block of 35 °C inside the rectangle region
            p.Run(() =>
            {
                Img.Load((x, y) => x >= 98 && x < 103 && y >= 98 && y < 102 ? 35.0 : 25.0);
                uGraphics.CreateRegion(3, 100, 100, 20, 10);
                pHisto.Showform(uMain.VUi);
            });
            WaveformPlot plot = p.Run(() => (WaveformPlot)Img.Control<NationalInstruments.UI.WindowsForms.WaveformGraph>(pHisto.g_Form, "wfgHist").Plots[0]);
            double[] ys = Wait(() => Img.Ys(plot), v => v.Length > 0);
            double[] xs = p.Run(() => Img.Xs(plot));
            int area = p.Run(() => uGraphics.g_RegPixelArea[0]);

            // A 20 × 10 rectangle holds 200 pixels when neither border is counted and 21 × 11 =
            // 231 when both are, hence the range.
            Assert.InRange(area, 200, 231);
            Assert.Equal(100, ys.Length);
            Assert.Equal(area, ys.Sum());
            // The 100 bins must hold every pixel: area − 20 in the first bin and the 20 hot pixels
            // in the last, with the bins running from the region's minimum, 25 °C, to its maximum,
            // 35 °C.
            Assert.Equal(area - 20, ys[0]);
            Assert.Equal(20, ys[99]);
            Assert.Equal(25.0, xs[0], 6);
            Assert.Equal(35.0, xs[99], 6);
            Assert.Empty(p.TakeMessages());
        }

        /// <summary>
        /// Temperature is 20 + 0.5x, and the line along y = 50 from x = 100 to 140 crosses 41
        /// pixels, both ends included. Sample i lies at x = 100 + i, so ys[0] is 70 and ys[40] is
        /// 90, and its position on the curve is i.
        /// </summary>
        [Fact]
        public void LineProfileFollowsThePixelsAlongTheLine()
        {
            p.Run(() =>
            {
                Img.Load((x, y) => 20.0 + 0.5 * x);
                uGraphics.CreateRegion(2, 100, 50, 140, 50);
                pLineProf.Showform(uMain.VUi);
            });
            ScatterPlot plot = p.Run(() => (ScatterPlot)Img.Control<NationalInstruments.UI.WindowsForms.ScatterGraph>(pLineProf.g_Form, "scgLine").Plots[0]);
            double[] ys = Wait(() => Img.Ys(plot), v => v.Length > 0);
            double[] xs = p.Run(() => Img.Xs(plot));

            Assert.Equal(41, ys.Length);
            for (int i = 0; i < ys.Length; i++)
            {
                Assert.Equal(20.0 + 0.5 * (100 + i), ys[i], 6);
                Assert.Equal(i, xs[i], 6);
            }
            // the exported temperatures are the plotted ones
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "ixr_prof_" + Guid.NewGuid().ToString("N") + ".txt");
            try
            {
                p.Run(() => Img.Call(pLineProf.g_Form, "exportTemperatures", file));
                // Each exported line is the sample index, a tab and the plotted temperature
                // rounded with Math.Round to two decimals. Sample 0, for example, gives "0\t70",
                // and the file must match the curve line for line.
                Assert.Equal(ys.Select((v, i) => i + "\t" + Math.Round(v, 2)), System.IO.File.ReadAllLines(file));
            }
            finally { System.IO.File.Delete(file); }
            Assert.Empty(p.TakeMessages());
        }

        /// <summary>
        /// The step at x = 100 splits the 5 × 5 region into 2 cold columns (x 98 and 99: 10 pixels
        /// at 25 °C) and 3 hot ones (x 100 to 102: 15 pixels at 30 °C). With 25 pixels the
        /// histogram has one bin per pixel, and the counts gather in the first and last bins.
        /// </summary>
        [Fact]
        public void HistogramFollowsOnlyTheChosenAreaRegionAndHoldsWhileFrozen()
        {
            p.Run(() =>
            {
                Img.Load((x, y) => x < 100 ? 25.0 : 30.0);
                uGraphics.CreateRegion(3, 100, 100, 4, 4);      // 5 x 5 pixels, across the step at x = 100
                uGraphics.CreateRegion(1, 300, 300, 0, 0);      // a point
                pHisto.Showform(uMain.VUi);
            });
            WaveformPlot plot = p.Run(() => (WaveformPlot)Img.Control<NationalInstruments.UI.WindowsForms.WaveformGraph>(pHisto.g_Form, "wfgHist").Plots[0]);
            // fewer than 100 pixels: one bin a pixel
            double[] ys = Wait(() => Img.Ys(plot), v => v.Length > 0);
            Assert.Equal(25, ys.Length);
            Assert.Equal(new double[] { 10, 15 }, new[] { ys[0], ys[24] });
            Assert.Equal(30.0, p.Run(() => Img.Xs(plot))[24], 6);

            // frozen: a new image leaves the curve
            p.Run(() => { pHisto.Set_FreezeUpdates(true); Img.Load((x, y) => 40.0); });
            // Pumping gives a recalculation time to happen, so an unchanged curve shows the freeze
            // rather than a slow update.
            p.Pump(200);
            Assert.Equal(ys, p.Run(() => Img.Ys(plot)));
            // Unfrozen again before the region checks; a frozen curve could never become empty.
            p.Run(() => pHisto.Set_FreezeUpdates(false));

            // the point region and a region not drawn have no histogram
            int saved = pHisto.g_Region;
            // Regions are counted from 0 here: 1 is the point drawn second and 5 was never drawn.
            // The image is loaded again after each switch so the histogram is recalculated, and
            // Wait waits for an empty curve.
            try
            {
                foreach (int reg in new[] { 1, 5 })
                {
                    p.Run(() => { pHisto.SetIni_Region(reg); Img.Load((x, y) => x < 100 ? 25.0 : 30.0); });
                    Assert.Empty(Wait(() => Img.Ys(plot), v => v.Length == 0));
                }
            }
            finally { p.Run(() => pHisto.SetIni_Region(saved)); }
            Assert.Empty(p.TakeMessages());
        }

        /// <summary>
        /// From (140, 60) to (100, 20) each sample steps −1 in x and −1 in y, 41 samples. Sample i
        /// reads 20 + 0.5(140 − i) + 0.25(60 − i): 105 °C at i = 0, 75 °C at i = 40. Each step is
        /// √2 pixels of 2.5 each. The positions are expected below zero, following the line's
        /// direction: about −141.42 at i = 40.
        /// </summary>
        [Fact]
        public void LineProfileRunsInTheDirectionOfTheLineInMeasuredUnits()
        {
            // The pixel size is program state; it is saved here and set back in finally.
            double savedSize = npMeasure.pMeasure.g_PixelSize;
            try
            {
                p.Run(() =>
                {
                    npMeasure.pMeasure.SetIni_PixelSize(2.5);
                    Img.Load((x, y) => 20.0 + 0.5 * x + 0.25 * y);
                    uGraphics.CreateRegion(2, 140, 60, 100, 20);    // drawn right to left, 45° down
                    pLineProf.Showform(uMain.VUi);
                });
                ScatterPlot plot = p.Run(() => (ScatterPlot)Img.Control<NationalInstruments.UI.WindowsForms.ScatterGraph>(pLineProf.g_Form, "scgLine").Plots[0]);
                double[] ys = Wait(() => Img.Ys(plot), v => v.Length > 0);
                double[] xs = p.Run(() => Img.Xs(plot));

                Assert.Equal(41, ys.Length);
                for (int i = 0; i < ys.Length; i++)
                {
                    Assert.Equal(20.0 + 0.5 * (140 - i) + 0.25 * (60 - i), ys[i], 6);
                    Assert.Equal(-i * 2.5 * Math.Sqrt(2), xs[i], 6);
                }

                // a region that is not a line clears the profile
                p.Run(() => { uGraphics.DeleteAllRegions(false); uGraphics.CreateRegion(3, 100, 100, 10, 10); });
                // A rectangle in place of the line must empty the profile; Wait waits for length
                // 0.
                Assert.Empty(Wait(() => Img.Ys(plot), v => v.Length == 0));
            }
            finally { p.Run(() => npMeasure.pMeasure.SetIni_PixelSize(savedSize)); }
            Assert.Empty(p.TakeMessages());
        }

        /// <summary>
        /// The point region is at (100, 100) and the cursor goes to (130, 140). That is 30 and 40
        /// pixels apart and 50 along the diagonal, a 3-4-5 triangle. At 2.5 µm a pixel that gives
        /// 75, 100 and 125 µm, the texts the four labels must show.
        /// </summary>
        [Fact]
        public void MeasureShowsTheCursorDistanceFromThePointRegionInPixelsAndMicrons()
        {
            double savedSize = npMeasure.pMeasure.g_PixelSize;
            try
            {
                p.Run(() =>
                {
                    Img.Load((x, y) => 25.0);
                    uGraphics.CreateRegion(1, 100, 100, 0, 0);
                    npMeasure.pMeasure.Showform(uMain.VUi);
                    // the user types the pixel size into the window
                    Img.Control<NumericUpDown>(npMeasure.pMeasure.g_Form, "nudPixelSize").Value = 2.5M;
                });
                // Setting Value above raises the control's ValueChanged event; the window must
                // have stored the size by the time p.Run returns.
                Assert.Equal(2.5, npMeasure.pMeasure.g_PixelSize);

                // the mouse moves over image pixel (130, 140), then clicks
                p.Run(() =>
                {
                    // Zoom and pan are read so the image pixel can be turned into panel
                    // coordinates: (image − pan + 0.5) × zoom. The + 0.5 aims at the pixel's
                    // centre so the conversion back lands on (130, 140). At zoom 1 and pan 0, dx =
                    // Math.Round(130.5) = 130, since halves round to even.
                    double zoom = 0, offX = 0, offY = 0;
                    MIL.MdispInquire(Ixromex.nuDisplay.uDisplay.g_milDisplay, MIL.M_ZOOM_FACTOR_X, ref zoom);
                    MIL.MdispInquire(Ixromex.nuDisplay.uDisplay.g_milDisplay, MIL.M_PAN_X, ref offX);
                    MIL.MdispInquire(Ixromex.nuDisplay.uDisplay.g_milDisplay, MIL.M_PAN_Y, ref offY);
                    int dx = (int)Math.Round((130 - offX + 0.5) * zoom), dy = (int)Math.Round((140 - offY + 0.5) * zoom);
                    // The private handler is called as the panel's MouseMove event would call it,
                    // which updates the cursor distances. DisplayClicked then acts as a click with
                    // the pointer tool, which fills lblClickDist.
                    Img.Call(uMain.VUi, "panDisplay_MouseMove", uMain.VUi, new MouseEventArgs(MouseButtons.None, 0, dx, dy, 0));
                    Ixromex.nuDisplay.uDisplay.DisplayClicked(Ixromex.nuDisplay.uDisplay.E_SelectedTool.pointer, dx, dy);
                });
                string[] shown = p.Run(() => new[] { "lblDistX", "lblDistY", "lblDist", "lblClickDist" }
                    .Select(n => Img.Control<Label>(npMeasure.pMeasure.g_Form, n).Text).ToArray());
                Assert.Equal(new[] { "30.0 px   75.0 um", "40.0 px   100.0 um", "50.0 px   125.0 um", "50.0 px   125.0 um" }, shown);
                // The cursor group must be shown once the cursor has been over the image.
                Assert.True(p.Run(() => Img.Control<GroupBox>(npMeasure.pMeasure.g_Form, "grpCursor").Visible));
            }
            finally { p.Run(() => npMeasure.pMeasure.SetIni_PixelSize(savedSize)); }
            Assert.Empty(p.TakeMessages());
        }

        [Fact]
        public void MeasureSettingsShowTheRectangleSidesWhileMeasuringAndAreSavedAndLoadedBack()
        {
            bool dims = Ixromex.npMeasSettings.pMeasSettings.g_ShowRectDims;
            int radius = Ixromex.npMeasSettings.pMeasSettings.g_HotSpotRadius, legend = Ixromex.npMeasSettings.pMeasSettings.g_ScaleLegendWidth;
            string ini = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "ixr_meas_" + Guid.NewGuid().ToString("N") + ".ini");
            // Collects the positions of the graphics in uGraphics' graphic list whose type inquiry
            // returns 1513. The counts before and after show how many such graphics the option
            // adds, and their positions where they are.
            Func<List<double[]>> texts = () =>
            {
                var t = new List<double[]>();
                MIL_INT n = 0, type = 0;
                MIL.MgraInquireList(uGraphics.g_glGraphics, MIL.M_LIST, MIL.M_DEFAULT, MIL.M_NUMBER_OF_GRAPHICS, ref n);
                for (int i = 0; i < n; i++)
                {
                    double x = 0, y = 0;
                    MIL.MgraInquireList(uGraphics.g_glGraphics, MIL.M_GRAPHIC_INDEX(i), MIL.M_DEFAULT, MIL.M_GRAPHIC_TYPE, ref type);
                    MIL.MgraInquireList(uGraphics.g_glGraphics, MIL.M_GRAPHIC_INDEX(i), MIL.M_DEFAULT, MIL.M_POSITION_X, ref x);
                    MIL.MgraInquireList(uGraphics.g_glGraphics, MIL.M_GRAPHIC_INDEX(i), MIL.M_DEFAULT, MIL.M_POSITION_Y, ref y);
                    if (type == 1513) t.Add(new[] { x, y });
                }
                return t;
            };
            try
            {
                p.Run(() =>
                {
                    Ixromex.npMeasSettings.pMeasSettings.SetIni_ShowRectDims(false);
                    Img.Load((x, y) => 25.0);
                    // A 40 × 20 rectangle at (200, 150). Its labels are expected at the middle of
                    // the top side, y = 150 − 10 = 140, and of the right side, x = 200 + 20 = 220.
                    uGraphics.CreateRegion(3, 200, 150, 40, 20);
                    npMeasure.pMeasure.Showform(uMain.VUi);
                    Img.Control<Button>(npMeasure.pMeasure.g_Form, "btnSettings").PerformClick();
                });
                // Counted with the option off, as the base for the two graphics expected once it
                // is on.
                int plain = p.Run(() => texts().Count);
                // Calling the check box's click handler must turn the option on, as the next
                // assertion requires.
                p.Run(() => Img.Call(Ixromex.npMeasSettings.pMeasSettings.g_Form, "chkShowRectDims_Click", null, EventArgs.Empty));
                var shown = p.Run(texts);
                Assert.True(Ixromex.npMeasSettings.pMeasSettings.g_ShowRectDims);
                Assert.Equal(plain + 2, shown.Count);
                Assert.Contains(shown, t => t[0] == 200 && t[1] == 140);    // along the top side
                Assert.Contains(shown, t => t[0] == 220 && t[1] == 150);    // along the right side
                // not while the measure window is closed
                p.Run(() => { npMeasure.pMeasure.g_Form.Close(); uGraphics.CreateAllGraphicsUI(uGraphics.E_FailSites.viewAll); });
                // Once the measure window is closed, redrawing all graphics must leave only the
                // count found with the option off.
                Assert.Equal(plain, p.Run(() => texts().Count));

                p.Run(() =>
                {
                    var f = Ixromex.npMeasSettings.pMeasSettings.g_Form;
                    Img.Control<NumericUpDown>(f, "nudHotSpotRadius").Value = 35;
                    Img.Control<NumericUpDown>(f, "nudScaleLegendWidth").Value = 64;
                    // Saved with 35 and 64 while the option is on; all three are then overwritten
                    // in memory, so the values read after LoadINI can only come from the file.
                    Ixromex.npMeasSettings.pMeasSettings.SaveINI(ini);
                    Ixromex.npMeasSettings.pMeasSettings.SetIni_ShowRectDims(false);
                    Ixromex.npMeasSettings.pMeasSettings.SetIni_HotSpotRadius(1);
                    Ixromex.npMeasSettings.pMeasSettings.SetIni_ScaleLegendWidth(2);
                    Ixromex.npMeasSettings.pMeasSettings.LoadINI(ini);
                });
                Assert.Equal(new object[] { true, 35, 64 }, new object[] { Ixromex.npMeasSettings.pMeasSettings.g_ShowRectDims, Ixromex.npMeasSettings.pMeasSettings.g_HotSpotRadius, Ixromex.npMeasSettings.pMeasSettings.g_ScaleLegendWidth });

                // a stored radius out of range gives the default
                System.IO.File.WriteAllText(ini, "[MeasSettings]\r\nHotSpotRadius=500\r\nScaleLegendWidth=1\r\n");
                p.Run(() => Ixromex.npMeasSettings.pMeasSettings.LoadINI(ini));
                // The file holds a radius of 500 and a legend width of 1, both refused: the test
                // expects 20 and 128 in their place.
                Assert.Equal(new[] { 20, 128 }, new[] { Ixromex.npMeasSettings.pMeasSettings.g_HotSpotRadius, Ixromex.npMeasSettings.pMeasSettings.g_ScaleLegendWidth });
            }
            finally
            {
                // The temporary file goes first; the three settings are then written back through
                // their SetIni methods on the program's thread.
                System.IO.File.Delete(ini);
                p.Run(() =>
                {
                    Ixromex.npMeasSettings.pMeasSettings.SetIni_ShowRectDims(dims);
                    Ixromex.npMeasSettings.pMeasSettings.SetIni_HotSpotRadius(radius);
                    Ixromex.npMeasSettings.pMeasSettings.SetIni_ScaleLegendWidth(legend);
                });
            }
            Assert.Empty(p.TakeMessages());
        }

        /// <summary>
        /// Region 0 holds the 40 °C block, and plot 0 takes its maximum. Region 1 lies beyond x =
        /// 300, all at 20 °C, and plot 1 takes its mean. Plot 2 names region 5, never drawn, and
        /// plot 3 is hidden; the test expects 0 for both at every point.
        /// </summary>
        [Fact]
        public void StripChartPlotsTheChosenRegionStatisticAtThePlotRate()
        {
            // Copies of the arrays keep the values found, whatever the SetIni calls below do to
            // them; they are written back element by element in finally.
            bool[] show = (bool[])npStripChart.pStripChart.g_ShowPlot.Clone();
            int[] reg = (int[])npStripChart.pStripChart.g_Region.Clone();
            var stat = (npStripChart.pStripChart.E_StripTestStat[])npStripChart.pStripChart.g_TestStat.Clone();
            double rate = npStripChart.pStripChart.g_PlotRateHz;
            try
            {
                p.Run(() =>
                {
                    Img.Load((x, y) => x >= 98 && x < 103 && y >= 98 && y < 102 ? 40.0 : x < 300 ? 25.0 : 20.0);
                    uGraphics.CreateRegion(3, 100, 100, 20, 10);
                    uGraphics.CreateRegion(3, 400, 300, 20, 10);
                    npStripChart.pStripChart.SetStripPlotRate(Ixromex.nuSeq.uSeq.E_RecRateInd.fps1);
                    var S = npStripChart.pStripChart.E_StripTestStat.max;
                    npStripChart.pStripChart.SetIni_StripShowPlot(true, 0); npStripChart.pStripChart.SetIni_StripRegion(0, 0); npStripChart.pStripChart.SetIni_StripTestStat(S, 0);
                    npStripChart.pStripChart.SetIni_StripShowPlot(true, 1); npStripChart.pStripChart.SetIni_StripRegion(1, 1); npStripChart.pStripChart.SetIni_StripTestStat(npStripChart.pStripChart.E_StripTestStat.mean, 1);
                    npStripChart.pStripChart.SetIni_StripShowPlot(true, 2); npStripChart.pStripChart.SetIni_StripRegion(5, 2);
                    npStripChart.pStripChart.SetIni_StripShowPlot(false, 3); npStripChart.pStripChart.SetIni_StripRegion(0, 3);
                    npStripChart.pStripChart.Showform(uMain.VUi);
                    // The plot button starts plotting, so g_Plotting must be true afterwards. At 1
                    // point a second, the second CalcAndGraphStripChart right after the first adds
                    // no point.
                    Img.Call(npStripChart.pStripChart.g_Form, "btnPlot_Click", null, EventArgs.Empty);
                    // what uImage does with each new frame while capturing
                    npStripChart.pStripChart.g_Form.CalcAndGraphStripChart();
                    npStripChart.pStripChart.g_Form.CalcAndGraphStripChart();   // too soon for 1/sec
                });
                Assert.True(npStripChart.pStripChart.g_Plotting);
                Assert.Single(npStripChart.pStripChart.List_PlotXPts);
                // Sleeping just over a second makes the next call due at the 1 per second rate.
                // The gap between the two X values must then come out between 1.0 and 1.6.
                System.Threading.Thread.Sleep(1100);
                p.Run(() =>
                {
                    // Second frame: hot block at 45 °C and right part at 22 °C, so the second
                    // points are 45 for plot 0 and 22 for plot 1.
                    Img.Load((x, y) => x >= 98 && x < 103 && y >= 98 && y < 102 ? 45.0 : x < 300 ? 25.0 : 22.0);
                    npStripChart.pStripChart.g_Form.CalcAndGraphStripChart();
                });
                var P = npStripChart.pStripChart.List_PlotXPts;
                Assert.Equal(2, P.Count);
                Assert.InRange(P[1] - P[0], 1.0, 1.6);
                // Rounded to 6 decimals, since the temperatures pass through raw counts and back.
                Assert.Equal(new[] { 40.0, 45.0 }, npStripChart.pStripChart.List_PlotYPts0.Select(v => Math.Round(v, 6)));
                Assert.Equal(new[] { 20.0, 22.0 }, npStripChart.pStripChart.List_PlotYPts1.Select(v => Math.Round(v, 6)));
                Assert.Equal(new[] { 0.0, 0.0 }, npStripChart.pStripChart.List_PlotYPts2);
                Assert.Equal(new[] { 0.0, 0.0 }, npStripChart.pStripChart.List_PlotYPts3);
                var graph = p.Run(() => Img.Control<NationalInstruments.UI.WindowsForms.ScatterGraph>(npStripChart.pStripChart.g_Form, "scgStrip"));
                Assert.Equal(new[] { 40.0, 45.0 }, p.Run(() => Img.Ys(graph.Plots[0])).Select(v => Math.Round(v, 6)));
                // The graph's first plot must hold the same points as the lists.
                Assert.Equal(P, p.Run(() => Img.Xs(graph.Plots[0])));

                // saved and opened back; a file without a strip chart is refused
                string dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "ixr_strip_" + Guid.NewGuid().ToString("N"));
                System.IO.Directory.CreateDirectory(dir);
                try
                {
                    var xs = P.ToArray(); var y0 = npStripChart.pStripChart.List_PlotYPts0.ToArray(); var y1 = npStripChart.pStripChart.List_PlotYPts1.ToArray();
                    p.Run(() =>
                    {
                        var f = npStripChart.pStripChart.g_Form;
                        // A second click stops plotting before saving. The lists are then cleared,
                        // so what is found after openStrip comes from the file alone.
                        Img.Call(f, "btnPlot_Click", null, EventArgs.Empty);
                        Assert.True((bool)Img.Call(f, "saveStrip", System.IO.Path.Combine(dir, "c.ocht")));
                        Img.Call(f, "clearStripChartLists");
                        Img.Call(f, "openStrip", System.IO.Path.Combine(dir, "c.ocht"));
                    });
                    // Compared as float: only single precision is required after the round trip
                    // through the file.
                    Assert.Equal(xs.Select(v => (float)v), P.Select(v => (float)v));
                    Assert.Equal(y0.Select(v => (float)v), npStripChart.pStripChart.List_PlotYPts0.Select(v => (float)v));
                    Assert.Equal(y1.Select(v => (float)v), npStripChart.pStripChart.List_PlotYPts1.Select(v => (float)v));
                    Assert.Equal(2, p.Run(() => Img.Ys(graph.Plots[0])).Length);
                    p.Run(() =>
                    {
                        // The absolute image saved as .oimg makes a file with no strip chart.
                        // Opening it must raise the message, and the list P refers to must then be
                        // empty.
                        uImage.SaveImage(System.IO.Path.Combine(dir, "i.oimg"), DateTime.Now, uImage.g_milAbsU16, MIL.M_NULL, false, false, false);
                        Img.Call(npStripChart.pStripChart.g_Form, "openStrip", System.IO.Path.Combine(dir, "i.oimg"));
                    });
                    Assert.Contains(p.TakeMessages(), m => m.Contains("No strip chart data is contained in the file."));
                    Assert.Empty(P);
                }
                finally { System.IO.Directory.Delete(dir, true); }
            }
            finally
            {
                p.Run(() =>
                {
                    // Plotting can still be on if an assertion failed between the two clicks; only
                    // then does this click stop it.
                    if (npStripChart.pStripChart.g_Plotting) Img.Call(npStripChart.pStripChart.g_Form, "btnPlot_Click", null, EventArgs.Empty);
                    Img.Call(npStripChart.pStripChart.g_Form, "clearStripChartLists");
                    for (int i = 0; i < 4; i++)
                    {
                        npStripChart.pStripChart.SetIni_StripShowPlot(show[i], i);
                        npStripChart.pStripChart.SetIni_StripRegion(reg[i], i);
                        npStripChart.pStripChart.SetIni_StripTestStat(stat[i], i);
                    }
                    // The rate is written back straight into the field, since SetStripPlotRate
                    // above set it from an enum.
                    npStripChart.pStripChart.g_PlotRateHz = rate;
                });
            }
            Assert.Empty(p.TakeMessages());
        }

        /// <summary>
        /// Points go straight into the lists: X 1 and region values 40, 20, 0 and 0. With english
        /// units the text export must still read 40 and 20, not their Fahrenheit values 104 and 68,
        /// and the .imb export must hold the same five numbers.
        /// </summary>
        [Fact]
        public void StripChartExportsItsTemperaturesInCelsiusWhateverTheDisplayUnits()
        {
            var units = npUserPref.pUserPref.g_Units;
            string dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "ixr_strip_" + Guid.NewGuid().ToString("N"));
            System.IO.Directory.CreateDirectory(dir);
            try
            {
                p.Run(() =>
                {
                    npStripChart.pStripChart.Showform(uMain.VUi);
                    Img.Call(npStripChart.pStripChart.g_Form, "clearStripChartLists");
                    npStripChart.pStripChart.List_PlotXPts.Add(1);
                    npStripChart.pStripChart.List_PlotYPts0.Add(40);
                    npStripChart.pStripChart.List_PlotYPts1.Add(20);
                    npStripChart.pStripChart.List_PlotYPts2.Add(0);
                    npStripChart.pStripChart.List_PlotYPts3.Add(0);
                    npUserPref.pUserPref.g_Units = npUserPref.pUserPref.E_Units.english;
                    Img.Call(npStripChart.pStripChart.g_Form, "exportTemperatures", System.IO.Path.Combine(dir, "t.txt"));
                    Img.Call(npStripChart.pStripChart.g_Form, "exportTemperatures", System.IO.Path.Combine(dir, "t.imb"));
                });
                Assert.Equal(new[] { "1\t40\t20\t0\t0" }, System.IO.File.ReadAllLines(System.IO.Path.Combine(dir, "t.txt")));
                byte[] imb = System.IO.File.ReadAllBytes(System.IO.Path.Combine(dir, "t.imb"));
                // The .imb bytes are read as five 4-byte singles at offsets 0, 4, 8, 12 and 16.
                Assert.Equal(new[] { 1f, 40f, 20f, 0f, 0f }, Enumerable.Range(0, 5).Select(i => BitConverter.ToSingle(imb, 4 * i)));
            }
            finally
            {
                p.Run(() =>
                {
                    npUserPref.pUserPref.g_Units = units;
                    Img.Call(npStripChart.pStripChart.g_Form, "clearStripChartLists");
                });
                System.IO.Directory.Delete(dir, true);
            }
            Assert.Empty(p.TakeMessages());
        }

        /// <summary>
        /// Showing the average with no frames must raise the message; btnMean_Click must leave the
        /// mean on, and Reset empties it before frames are added.
        /// </summary>
        [Fact]
        public void ImageMeanAveragesTheFramesAddedAndShowsTheMean()
        {
            try
            {
                p.Run(() =>
                {
                    npMean.pMean.Showform(uMain.VUi);
                    Img.Call(npMean.pMean.g_Form, "btnShowAverage_Click", null, EventArgs.Empty);   // nothing added yet
                    Img.Call(npMean.pMean.g_Form, "btnMean_Click", null, EventArgs.Empty);
                    npMean.pMean.Reset();
                });
                Assert.Contains(p.TakeMessages(), m => m.Contains("No thermal images have been accumulated"));
                Assert.True(npMean.pMean.g_MeanEnable);

                // three frames as the capture pipeline hands them on, the second shown in real time
                double[] t = { 20.0, 30.0, 31.0 };
                // Frame k is t[k] everywhere but column x = 10, which is raised by 3k: 20, 33 and
                // 37 °C there. The mean is (20 + 30 + 31) / 3 = 27 elsewhere and (20 + 33 + 37) /
                // 3 = 30 in column 10, the two values checked in the final image.
                for (int k = 0; k < 3; k++)
                    p.Run(() =>
                    {
                        ushort[,] px = new ushort[uCal.g_ImageSizeY, uCal.g_ImageSizeX];
                        for (int y = 0; y < uCal.g_ImageSizeY; y++)
                            for (int x = 0; x < uCal.g_ImageSizeX; x++) px[y, x] = Img.Raw(t[k] + (x == 10 ? 3 * k : 0));
                        // Frames go into the post-flip buffer, from which
                        // AddCapturedImageAndCalcMeanImage takes each one, not into the absolute
                        // image.
                        MIL.MbufPut(uCal.g_milPostFlipU16, px);
                        npMean.pMean.AddCapturedImageAndCalcMeanImage(k == 1, npMean.pMean.g_NumImages);
                        // With the second frame shown in real time, the capture buffer holds the
                        // mean of the first two: (20 + 30) / 2 = 25 °C at pixel (5, 5).
                        if (k == 1) Assert.Equal(25.0, Img.TempC(Img.Get(uImage.g_milCaptureU16)[5, 5]), 6);
                        npMean.pMean.g_Form.DisplayImageCount();
                    });
                Assert.Equal("3", p.Run(() => Img.Control<Label>(npMean.pMean.g_Form, "lblImageCount").Text));

                p.Run(() => Img.Call(npMean.pMean.g_Form, "btnShowAverage_Click", null, EventArgs.Empty));
                ushort[,] fin = p.Run(() => Img.Get(uImage.g_milFinalU16));
                Assert.Equal(27.0, Img.TempC(fin[200, 200]), 6);
                Assert.Equal(30.0, Img.TempC(fin[200, 10]), 6);

                // reset asks first; cancel keeps the frames
                p.Reply = Ixromex.npMsgBox.pMsgBox.E_Return.cancel;
                // With cancel answered, the reset must keep all three frames. With ok, the next
                // click clears them and the label reads "0".
                p.Run(() => Img.Call(npMean.pMean.g_Form, "btnReset_Click", null, EventArgs.Empty));
                Assert.Contains(p.TakeMessages(), m => m.Contains("clear the accumulated images"));
                Assert.Equal(3, npMean.pMean.g_NumImages);
                p.Reply = Ixromex.npMsgBox.pMsgBox.E_Return.ok;
                p.Run(() => Img.Call(npMean.pMean.g_Form, "btnReset_Click", null, EventArgs.Empty));
                Assert.Equal(0, npMean.pMean.g_NumImages);
                Assert.Equal("0", p.Run(() => Img.Control<Label>(npMean.pMean.g_Form, "lblImageCount").Text));
            }
            finally
            {
                // Reply goes back to ok first, in case a failed assertion left cancel set. The
                // mean is then turned off only if it is still on.
                p.Reply = Ixromex.npMsgBox.pMsgBox.E_Return.ok;
                p.Run(() => { if (npMean.pMean.g_MeanEnable) Img.Call(npMean.pMean.g_Form, "btnMean_Click", null, EventArgs.Empty); npMean.pMean.Reset(); });
            }
            // Messages raised by the cleanup are discarded without being checked.
            p.TakeMessages();
        }

        [Fact]
        public void ImageProcessingRemovesASinglePixelSmoothsAsItsKernelSaysAndDenoises()
        {
            var nr = npImageProc.pImageProc.g_NoiseReduction;
            bool sm = npImageProc.pImageProc.g_SmoothEnable, fd = npImageProc.pImageProc.g_FreqDenoiseEnable;
            var size = npImageProc.pImageProc.g_SmoothSize;
            var fdType = npImageProc.pImageProc.g_FreqDenoiseType;
            int fdLevel = npImageProc.pImageProc.g_FreqDenoiseLevel;
            int strength = npImageProc.pImageProc.g_SmoothStrength;
            try
            {
                p.Run(() =>
                {
                    npImageProc.pImageProc.SetIni_SmoothEnable(false);
                    npImageProc.pImageProc.SetIni_FreqDenoiseEnable(false);
                    npImageProc.pImageProc.SetIni_FreqDenoiseType(npImageProc.pImageProc.E_FreqDenoiseType.gaussian);
                    npImageProc.pImageProc.SetIni_FreqDenoiseLevel(5);
                    npImageProc.pImageProc.SetIni_NoiseReduction(npImageProc.pImageProc.E_NoiseReduction.none);
                    Img.Load((x, y) => x == 200 && y == 200 ? 30.0 : 20.0);
                    npImageProc.pImageProc.Showform(uMain.VUi);
                    // A 3 × 3 median leaves the hot pixel with eight 20 °C neighbours, so the
                    // median of the nine values is 20, and pixel (200, 200) must read exactly
                    // Raw(20).
                    Img.Call(npImageProc.pImageProc.g_Form, "radNoise3x3Rect_Click", null, EventArgs.Empty);
                });
                ushort[,] fin = p.Run(() => Img.Get(uImage.g_milFinalU16));
                Assert.Equal(Img.Raw(20.0), fin[200, 200]);

                // median off, a 3 x 3 Gaussian of strength 1: sigma = 1 * 1 / 3
                p.Run(() =>
                {
                    Img.Call(npImageProc.pImageProc.g_Form, "radNoiseNone_Click", null, EventArgs.Empty);
                    var f = npImageProc.pImageProc.g_Form;
                    Img.Control<ComboBox>(f, "cboSmoothSize").SelectedIndex = 0;
                    Img.Call(f, "cboSmoothSize_SelectionChangeCommitted", null, EventArgs.Empty);
                    Img.Control<NumericUpDown>(f, "nudSmoothStrength").Value = 1;
                    Img.Call(f, "chkSmoothEnable_Click", null, EventArgs.Empty);
                });
                Assert.True(npImageProc.pImageProc.g_SmoothEnable);
                fin = p.Run(() => Img.Get(uImage.g_milFinalU16));
                // Weights as the test expects them: 255 × exp(−d² / 2σ²), rounded, at least 1.
                // With σ = 1/3, 2σ² = 2/9. The centre gets 255, the four side neighbours 255 ×
                // e^−4.5 ≈ 2.8 → 3, and the four corners 255 × e^−9 ≈ 0.03 → 0, raised to 1. The
                // sum is 255 + 12 + 4 = 271.
                double sigma = 1.0 / 3.0, sum = 0;
                double[,] w = new double[3, 3];
                for (int j = 0; j < 3; j++)
                    for (int i = 0; i < 3; i++)
                        sum += w[j, i] = Math.Max(1, Math.Round(255 * Math.Exp(-((i - 1) * (i - 1) + (j - 1) * (j - 1)) / (2 * sigma * sigma))));
                double excess = 0, peak = Img.Raw(30.0) - Img.Raw(20.0);
                for (int j = 0; j < 3; j++)
                    for (int i = 0; i < 3; i++)
                    {
                        double got = fin[199 + j, 199 + i] - Img.Raw(20.0);
                        // Each of the nine pixels must gain peak × weight / 271 counts, give or
                        // take one. The centre keeps about 255/271 ≈ 94 % of the hot pixel's
                        // excess.
                        Assert.InRange(got, Math.Floor(peak * w[j, i] / sum) - 1, Math.Ceiling(peak * w[j, i] / sum) + 1);
                        // The nine gains are summed; rounding down can lose up to one count a
                        // pixel, hence the range peak − 9 to peak below.
                        excess += got;
                    }
                Assert.InRange(excess, peak - 9, peak);     // the kernel keeps the heat it spreads
                // Three columns from the hot pixel lies outside a 3 × 3 kernel, so that pixel must
                // be untouched.
                Assert.Equal(Img.Raw(20.0), fin[200, 203]);

                // frequency denoising takes most of the noise off a flat scene and keeps its level
                var rnd = new Random(7);
                // Noise is uniform between −0.5 and 0.5 °C from a fixed seed, 7, so every run sees
                // the same image. Its standard deviation is about 1/√12 ≈ 0.29 °C before
                // denoising.
                double[,] noise = new double[uCal.g_ImageSizeY, uCal.g_ImageSizeX];
                for (int y = 0; y < uCal.g_ImageSizeY; y++) for (int x = 0; x < uCal.g_ImageSizeX; x++) noise[y, x] = rnd.NextDouble() - 0.5;
                // Flattens the array with Cast<ushort>() and returns the mean and the population
                // standard deviation of its temperatures.
                Func<ushort[,], double[]> meanSd = a =>
                {
                    double[] v = a.Cast<ushort>().Select(r => Img.TempC(r)).ToArray();
                    double m = v.Average();
                    return new[] { m, Math.Sqrt(v.Select(t => (t - m) * (t - m)).Average()) };
                };
                double[] before = null;
                p.Run(() =>
                {
                    // Smoothing is switched off first, so the 'before' figures measure the noise
                    // itself and not a smoothed copy.
                    Img.Call(npImageProc.pImageProc.g_Form, "chkSmoothEnable_Click", null, EventArgs.Empty);
                    Img.Load((x, y) => 30.0 + noise[y, x]);
                    before = meanSd(Img.Get(uImage.g_milFinalU16));
                    Img.Call(npImageProc.pImageProc.g_Form, "chkFreqDenoiseEnable_Click", null, EventArgs.Empty);
                });
                double[] after = meanSd(p.Run(() => Img.Get(uImage.g_milFinalU16)));
                Assert.True(npImageProc.pImageProc.g_FreqDenoiseEnable);
                // Precision 1 compares the two means rounded to one decimal; the spread must fall
                // below half of what it was.
                Assert.Equal(before[0], after[0], 1);
                Assert.True(after[1] < before[1] / 2, before[1] + " -> " + after[1]);
            }
            finally
            {
                p.Run(() =>
                {
                    npImageProc.pImageProc.SetIni_NoiseReduction(nr);
                    npImageProc.pImageProc.SetIni_SmoothSize(size);
                    npImageProc.pImageProc.SetIni_SmoothStrength(strength);
                    npImageProc.pImageProc.SetIni_SmoothEnable(sm);
                    npImageProc.pImageProc.SetIni_FreqDenoiseType(fdType);
                    npImageProc.pImageProc.SetIni_FreqDenoiseLevel(fdLevel);
                    npImageProc.pImageProc.SetIni_FreqDenoiseEnable(fd);
                });
            }
            Assert.Empty(p.TakeMessages());
        }

        /// <summary>
        /// Pixels left of the middle are 5 °C above the palette maximum and those right of it are
        /// at the middle of the palette limits. Each view pixel must be a grey; white and the 127
        /// grey must each cover more than 1000 pixels, in a ratio of 0.5 to 2. Greys other than 0,
        /// 127 and 255 must cover less than a tenth of the two.
        /// </summary>
        [Fact]
        public void ThreeDViewShadesTheSurfaceByTemperatureBetweenThePaletteLimits()
        {
            double lo = 0, hi = 0;
            p.Run(() =>
            {
                lo = Ixromex.nuPalette.uPalette.g_AbsMinC; hi = Ixromex.nuPalette.uPalette.g_AbsMaxC;
                double l = lo, h = hi;
                Img.Load((x, y) => x < uCal.g_ImageSizeX / 2 ? h + 5 : l + (h - l) / 2);
                np3D.p3D.Showform(uMain.VUi);
            });
            // Checked outside the lambda: with hi not above lo the palette has no middle to test.
            Assert.True(hi > lo);
            // The image is cloned inside p.Run, so GetPixel later reads on the test thread a copy
            // the program cannot redraw.
            System.Drawing.Bitmap bmp = p.Run(() => (System.Drawing.Bitmap)Img.Control<PictureBox>(np3D.p3D.g_Form, "picDisplay").Image.Clone());
            var grays = new Dictionary<int, int>();
            for (int y = 0; y < bmp.Height; y++)
                for (int x = 0; x < bmp.Width; x++)
                {
                    var c = bmp.GetPixel(x, y);
                    Assert.True(c.R == c.G && c.G == c.B);
                    grays[c.R] = grays.TryGetValue(c.R, out int n) ? n + 1 : 1;
                }
            // the hot half is white (above the palette maximum), the other half mid-grey
            int white = grays.TryGetValue(255, out int wn) ? wn : 0, mid = grays.TryGetValue(127, out int mn) ? mn : 0;
            // The message lists the six commonest greys, so a failure shows where the pixels went.
            Assert.True(white > 1000 && mid > 1000, string.Join(" ", grays.OrderByDescending(k => k.Value).Take(6)));
            Assert.InRange(white / (double)mid, 0.5, 2.0);
            Assert.True(grays.Where(k => k.Key != 0 && k.Key != 255 && k.Key != 127).Sum(k => k.Value) < (white + mid) / 10);
            Assert.Empty(p.TakeMessages());
        }

        [Fact]
        public void LensCoefficientsAreThePolynomialThroughTheCalibrationPoints()
        {
            // The type itself is handed to Img.Field, which then reads the static coefficient
            // arrays.
            var P = typeof(Ixromex.npLensCoef.pLensCoef);
            int L = uCal.g_Lens, R = uCal.g_Range;
            var pts = Ixromex.npLensCoef.pLensCoef.g_CalPtsC;
            var savedPts = Enumerable.Range(0, Ixromex.npLensCoef.pLensCoef.NUM_CAL_PTS_MAX).Select(i => pts[L, R, i]).ToArray();
            string[] coefNames = { "g_CalCurveCoef0", "g_CalCurveCoef1", "g_CalCurveCoef2", "g_CalCurveCoef3", "g_CalCurveCoef4", "g_CalCurveCoef5" };
            // Reads the six coefficients of the current lens L and range R, in order of power.
            Func<double[]> coefs = () => coefNames.Select(n => ((double[,])Img.Field(P, n))[L, R]).ToArray();
            double[] savedCoefs = coefs();
            int savedOrder = Ixromex.npLensCoef.pLensCoef.g_Order[L, R];
            bool savedDone = Ixromex.npLensCoef.pLensCoef.g_CoefficientsCalculated[L, R];
            try
            {
                p.Run(() =>
                {
                    // Every slot of this lens and range is emptied, third argument false, so only
                    // the five points written below, third argument true, take part.
                    for (int i = 0; i < savedPts.Length; i++) pts[L, R, i] = new Ixromex.npLensCoef.pLensCoef.S_CalPt(0, 0, false);
                    // five points of target = 1.5 - 0.2 r + 0.004 r², in scattered slots
                    int[] slot = { 0, 2, 5, 7, 9 };
                    // r = 20, 30, 40, 50 and 60 give targets −0.9, −0.9, −0.1, 1.5 and 3.9. They
                    // sit in slots 0, 2, 5, 7 and 9, so the fit must pass over empty slots. Five
                    // points lie exactly on the parabola, so an order-2 fit must recover 1.5, −0.2
                    // and 0.004 to nine decimals.
                    for (int k = 0; k < 5; k++)
                    {
                        double r = 20 + 10 * k;
                        pts[L, R, slot[k]] = new Ixromex.npLensCoef.pLensCoef.S_CalPt(r, 1.5 - 0.2 * r + 0.004 * r * r, true);
                    }
                    // All six coefficients are set to 9 beforehand, so any left unwritten would
                    // show.
                    foreach (string n in coefNames) ((double[,])Img.Field(P, n))[L, R] = 9;
                    Ixromex.npLensCoef.pLensCoef.g_Order[L, R] = 2;
                    Ixromex.npLensCoef.pLensCoef.CalcCurveCoefficients();
                });
                double[] c = coefs();
                Assert.True(Ixromex.npLensCoef.pLensCoef.g_CoefficientsCalculated[L, R]);
                Assert.Equal(1.5, c[0], 9);
                Assert.Equal(-0.2, c[1], 9);
                Assert.Equal(0.004, c[2], 9);
                Assert.Equal(new double[] { 0, 0, 0 }, c.Skip(3));     // higher terms of an earlier fit are cleared

                // an order the points cannot carry: no coefficients
                p.Run(() => { Ixromex.npLensCoef.pLensCoef.g_Order[L, R] = 5; Ixromex.npLensCoef.pLensCoef.CalcCurveCoefficients(); });
                // Order 5 has six coefficients, which five points cannot fix. The test expects the
                // calculated flag cleared and the coefficients of the order-2 fit left as they
                // were.
                Assert.False(Ixromex.npLensCoef.pLensCoef.g_CoefficientsCalculated[L, R]);
                Assert.Equal(c, coefs());
            }
            finally
            {
                p.Run(() =>
                {
                    for (int i = 0; i < savedPts.Length; i++) pts[L, R, i] = savedPts[i];
                    for (int k = 0; k < coefNames.Length; k++) ((double[,])Img.Field(P, coefNames[k]))[L, R] = savedCoefs[k];
                    Ixromex.npLensCoef.pLensCoef.g_Order[L, R] = savedOrder;
                    Ixromex.npLensCoef.pLensCoef.g_CoefficientsCalculated[L, R] = savedDone;
                });
            }
        }

        /// <summary>
        /// The noise sums to zero and has no trend: Σ(i − 2.5) × noise = −0.00125 + 0.0015 −
        /// 0.00025 + 0.00025 − 0.0015 + 0.00125 = 0. The mean is 30 + 0.002 × (0 + 1 + ... + 5) / 6
        /// = 30.005.
        /// </summary>
        [Fact]
        public void DetectorTemperatureTrendIsTheSlopeOfTheLineThroughTheReadings()
        {
            string slope = null, avg = null;
            double mean = 0;
            // One p.Run holds the whole test, with a try/finally inside, so the settings are
            // restored on the program's thread even when a step throws. The label texts are read
            // before the finally puts the old ones back.
            p.Run(() =>
            {
                var core = uCal.g_Core;
                // A copy of the temperature history, put back in its old order in finally.
                var q = Ixromex.nuCom.uCom.Que_FpaTempHistory.ToArray();
                int readings = Ixromex.npCamOperation.pCamOperation.g_DetAvgReadings;
                double changeK = Ixromex.npCamOperation.pCamOperation.g_DetProcessChangeK;
                double interval = Ixromex.npAtomSetup.pAtomSetup.g_DetTempIntervalSec, maxChange = Ixromex.npAtomSetup.pAtomSetup.g_DetTempMaxChange, fpa = Ixromex.npAtomSetup.pAtomSetup.g_FpaTempC;
                bool averaging = Ixromex.npAtomSetup.pAtomSetup.g_DetTempAveraging, touchup = uCal.g_TouchupEnable;
                double prevNuc = uCal.g_PrevNucDetTempC, detAvg = uCal.g_DetTempAvgC;
                System.Drawing.Color lensColor = uMain.VUi.IcboLens_BackColor, avgColor = uMain.VUi.IlblDetAvg_BackColor;
                string[] labels = { "lblDetLive", "lblDetAvg", "lblDetSlope" };
                string[] texts = labels.Select(n => Img.Control<ToolStripStatusLabel>(uMain.VUi, n).Text).ToArray();
                try
                {
                    // a camera core that reports its detector temperature; no NUC change, no touchup
                    uCal.g_Core = uCal.E_Core.Atom640_75_Sim;
                    Ixromex.nuCom.uCom.Que_FpaTempHistory.Clear();
                    // Ten readings to average, more than the six given, and change limits of 100.
                    // The test expects all six readings averaged, as the mean of 30.005 shows.
                    Ixromex.npCamOperation.pCamOperation.g_DetAvgReadings = 10;
                    Ixromex.npCamOperation.pCamOperation.g_DetProcessChangeK = 100;
                    // Readings 0.5 s apart turn a rise of 0.002 a reading into 0.004 a second.
                    Ixromex.npAtomSetup.pAtomSetup.g_DetTempIntervalSec = 0.5;
                    Ixromex.npAtomSetup.pAtomSetup.g_DetTempMaxChange = 100;
                    Ixromex.npAtomSetup.pAtomSetup.g_DetTempAveraging = true;
                    uCal.g_TouchupEnable = false;
                    uCal.g_PrevNucDetTempC = 30;
                    // readings every 0.5 s rising 0.002 °C each, with noise that the fit averages out
                    double[] noise = { 0.0005, -0.001, 0.0005, 0.0005, -0.001, 0.0005 };
                    for (int i = 0; i < 6; i++)
                    {
                        Ixromex.npAtomSetup.pAtomSetup.g_FpaTempC = 30 + 0.002 * i + noise[i];
                        Ixromex.nuCom.uCom.ProcessDetectorTemp();
                    }
                    slope = Img.Control<ToolStripStatusLabel>(uMain.VUi, "lblDetSlope").Text;
                    avg = Img.Control<ToolStripStatusLabel>(uMain.VUi, "lblDetAvg").Text;
                    mean = uCal.g_DetTempAvgC;
                }
                finally
                {
                    uCal.g_Core = core;
                    Ixromex.nuCom.uCom.Que_FpaTempHistory.Clear();
                    foreach (double v in q) Ixromex.nuCom.uCom.Que_FpaTempHistory.Enqueue(v);
                    Ixromex.npCamOperation.pCamOperation.g_DetAvgReadings = readings;
                    Ixromex.npCamOperation.pCamOperation.g_DetProcessChangeK = changeK;
                    Ixromex.npAtomSetup.pAtomSetup.g_DetTempIntervalSec = interval;
                    Ixromex.npAtomSetup.pAtomSetup.g_DetTempMaxChange = maxChange;
                    Ixromex.npAtomSetup.pAtomSetup.g_FpaTempC = fpa;
                    Ixromex.npAtomSetup.pAtomSetup.g_DetTempAveraging = averaging;
                    uCal.g_TouchupEnable = touchup;
                    uCal.g_PrevNucDetTempC = prevNuc;
                    uCal.g_DetTempAvgC = detAvg;
                    uMain.VUi.IcboLens_BackColor = lensColor;
                    uMain.VUi.IlblDetAvg_BackColor = avgColor;
                    for (int k = 0; k < labels.Length; k++) Img.Control<ToolStripStatusLabel>(uMain.VUi, labels[k]).Text = texts[k];
                }
            });
            // the noise has no trend, so the least-squares line rises 0.002 per reading: 0.004 per second
            Assert.Equal("+0.00400", slope);
            // The mean must match to nine decimals, and the average label must begin with it.
            Assert.Equal(30.005, mean, 9);
            Assert.StartsWith("30.0050", avg);
            Assert.Empty(p.TakeMessages());
        }
    }
}

namespace Ixromex.Tests
{
    using Ixromex.npESettings;
    using Ixromex.npETable;

    [Collection("Program")]
    public class EmissivityTests : ImageTests
    {
        /// <summary>
        /// Values found when the test class is made, written back in Dispose.
        /// </summary>
        readonly double bkg, control, threshold;
        readonly bool useCam;

        public EmissivityTests(ProgramFixture p) : base(p)
        {
            bkg = pESettings.g_BackgroundTempC; useCam = pESettings.g_UseCameraTempForBackground;
            control = pETable.g_ControlTemp; threshold = pETable.g_Threshold;
        }

        /// <summary>
        /// The table window closes, and the tables are marked absent with none active, before
        /// base.Dispose reprocesses the saved image, so that reprocessing meets no emissivity
        /// table.
        /// </summary>
        public override void Dispose()
        {
            p.Run(() =>
            {
                if (pETable.g_FLoaded) pETable.g_Form.Close();
                pETable.g_Single1Exists = pETable.g_Single2Exists = pETable.g_DoubleExists = false;
                pETable.g_ActiveTable = pETable.E_ActiveTable.none;
                pETable.SetIni_ControlTemp(control);
                pETable.SetIni_Threshold(threshold);
                pESettings.SetIni_UseCameraTempForBackground(useCam);
                pESettings.SetIni_BackgroundTemp(bkg);
            });
            base.Dispose();
        }

        // The radiance of a black body at tC, and the temperature of a radiance, as the tables use them.
        static double Rad(double tC) { return 1.1911e8 / (Math.Pow(9.6, 5) * (Math.Exp(14388.0 / (9.6 * (tC + 273.16))) - 1)); }
        /// <summary>
        /// Rad is Planck's law at the single wavelength 9.6, with the radiation constants 1.1911e8
        /// and 14388 and kelvin taken as °C + 273.16. TempOf solves the same law for the
        /// temperature, so TempOf(Rad(t)) gives t back. Seen mixes radiances: e of the body's own
        /// and 1 − e of the background's.
        /// </summary>
        static double TempOf(double r) { return 14388.0 / (9.6 * Math.Log(1.1911e8 / (Math.Pow(9.6, 5) * r) + 1)) - 273.16; }

        // The temperature a body of emissivity e at tC seems to have in front of a background at bC.
        static double Seen(double tC, double e, double bC) { return TempOf(e * Rad(tC) + (1 - e) * Rad(bC)); }

        [Fact]
        public void BackgroundTemperatureSetInTheWindowIsKeptSavedAndLoadedBack()
        {
            string ini = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "ixr_esettings_" + Guid.NewGuid().ToString("N") + ".ini");
            try
            {
                p.Run(() =>
                {
                    pESettings.SetIni_UseCameraTempForBackground(false);
                    pESettings.Showform(uMain.VUi);
                    Img.Control<NumericUpDown>(pESettings.g_Form, "nudBackgroundTemp").Value = 30.5M;
                    // Calling the check box's handler must turn the camera temperature on, after
                    // it was set off above, while the typed 30.5 stays in place.
                    Img.Call(pESettings.g_Form, "chkUseCameraTemp_Click", null, EventArgs.Empty);
                });
                Assert.Equal(30.5, pESettings.g_BackgroundTempC);
                Assert.True(pESettings.g_UseCameraTempForBackground);
                Assert.True(p.Run(() => Img.Control<CheckBox>(pESettings.g_Form, "chkUseCameraTemp").Checked));

                p.Run(() =>
                {
                    pESettings.SaveINI(ini);
                    pESettings.g_Form.Close();
                    pESettings.SetIni_BackgroundTemp(20);
                    pESettings.SetIni_UseCameraTempForBackground(false);
                    pESettings.LoadINI(ini);
                    // After loading, the reopened window must show the loaded 30.5 in its control.
                    pESettings.Showform(uMain.VUi);
                });
                Assert.Equal(30.5, pESettings.g_BackgroundTempC);
                Assert.True(pESettings.g_UseCameraTempForBackground);
                Assert.Equal(30.5M, p.Run(() => Img.Control<NumericUpDown>(pESettings.g_Form, "nudBackgroundTemp").Value));

                // held to -100 .. 2000 °C
                p.Run(() => pESettings.SetIni_BackgroundTemp(2500));
                Assert.Equal(2000, pESettings.g_BackgroundTempC);
                p.Run(() => pESettings.SetIni_BackgroundTemp(-300));
                Assert.Equal(-100, pESettings.g_BackgroundTempC);
            }
            finally { System.IO.File.Delete(ini); }
            Assert.Empty(p.TakeMessages());
        }

        /// <summary>
        /// With e = 0.6, 40 % of the radiance comes from the background. A 60 °C surface in front
        /// of 25 °C therefore reads below 60, and the lookup for 25 °C must bring region 0's
        /// maximum back to 60 to one decimal. At a 40 °C background the same surface reads
        /// differently, and only a lookup redone for 40 °C gives 60 again.
        /// </summary>
        [Fact]
        public void BackgroundTemperatureCorrectsTheTemperatureOfARegionOfLowEmissivity()
        {
            double e = 0;
            try
            {
                p.Run(() =>
                {
                    pESettings.SetIni_BackgroundTemp(25);
                    uGraphics.CreateRegion(3, 100, 100, 20, 10);
                    e = npRegSettings.pRegSettings.g_Emissivity[0];
                    npRegSettings.pRegSettings.g_Emissivity[0] = 0.6;
                    npRegSettings.pRegSettings.CalcAssignEmissLookup(0, 0.6, pESettings.g_BackgroundTempC);
                    Img.Load((x, y) => Seen(60, 0.6, 25));
                });
                Assert.Equal(60, npRegSettings.pRegSettings.g_MaxC[0], 1);
                // the same scene in front of a hotter background: the window's setting redoes the correction
                p.Run(() =>
                {
                    pESettings.Showform(uMain.VUi);
                    Img.Control<NumericUpDown>(pESettings.g_Form, "nudBackgroundTemp").Value = 40M;
                    Img.Load((x, y) => Seen(60, 0.6, 40));
                });
                Assert.Equal(60, npRegSettings.pRegSettings.g_MaxC[0], 1);
            }
            finally { p.Run(() => npRegSettings.pRegSettings.g_Emissivity[0] = e); }
            Assert.Empty(p.TakeMessages());
        }

        [Fact]
        public void SinglePointTableIsEachPixelsEmissivityAndCorrectsTheImage()
        {
            // Computed on the test thread before p.Run; Seen(50, 0.5, 25) and Seen(50, 0.05, 25)
            // lie between 25 and 50 °C.
            double half = Seen(50, 0.5, 25), faint = Seen(50, 0.05, 25);
            p.Run(() =>
            {
                pESettings.SetIni_BackgroundTemp(25);
                // a target at the control temperature: black on the left, half as emissive top
                // right, a faint patch, and a part colder than the background
                Img.Load((x, y) => x < 320 ? 50.0 : y < 200 ? half : y < 240 ? faint : 20.0);
                pETable.Showform(uMain.VUi);
                Img.Control<NumericUpDown>(pETable.g_Form, "nudControlTemp").Value = 50M;
                Img.Control<NumericUpDown>(pETable.g_Form, "nudThreshold").Value = 0.1M;
                // Control temperature 50 °C and threshold 0.1; the single point 1 table is made
                // from the image loaded above.
                Img.Call(pETable.g_Form, "btnCreateSingle1_Click", null, EventArgs.Empty);
            });
            Assert.Equal(50.0, pETable.g_ControlTemp);
            Assert.True(pETable.g_Single1Exists);
            Assert.Equal(pETable.E_ActiveTable.single1, pETable.g_ActiveTable);
            // The table holds emissivity in thousandths, read [y, x]. (100, 100) is in the black
            // left half, (100, 400) in the half-emissive part, (220, 400) in the faint patch and
            // (300, 400) in the 20 °C part.
            ushort[,] table = p.Run(() => Img.Get(pETable.g_milSingle1U16));
            Assert.Equal(1000, table[100, 100]);
            Assert.InRange(table[100, 400], 495, 505);
            Assert.Equal(1000, table[220, 400]);     // below the threshold: taken as black
            Assert.Equal(1, table[300, 400]);        // colder than the background

            // the active table corrects the image: the half-emissive part shows the control temperature
            ushort[,] fin = p.Run(() => Img.Get(uImage.g_milFinalU16));
            // Through the active table the black part keeps 50 °C, the half-emissive part is
            // raised to the control temperature, and the 20 °C part, at table value 1, stays at
            // 20.
            Assert.Equal(50.0, Img.TempC(fin[100, 100]), 1);
            Assert.Equal(50.0, Img.TempC(fin[100, 400]), 1);
            Assert.Equal(20.0, Img.TempC(fin[300, 400]), 1);

            // saved, and opened back as the table from file
            string dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "ixr_etab_" + Guid.NewGuid().ToString("N"));
            System.IO.Directory.CreateDirectory(dir);
            try
            {
                p.Run(() =>
                {
                    // Saving writes t.oemi and a t.jpg beside it. Opening must return true, make
                    // the file table active and give back the same pixels.
                    Img.Call(pETable.g_Form, "saveETable", System.IO.Path.Combine(dir, "t.oemi"));
                    Assert.True((bool)Img.Call(pETable.g_Form, "openETable", System.IO.Path.Combine(dir, "t.oemi")));
                });
                Assert.True(System.IO.File.Exists(System.IO.Path.Combine(dir, "t.jpg")));     // its thumbnail
                Assert.Equal(pETable.E_ActiveTable.file, pETable.g_ActiveTable);
                Assert.Equal("t.oemi", pETable.g_OpenFiletitle);
                Assert.Equal(table, p.Run(() => Img.Get(pETable.g_milOpenFileU16)));
            }
            finally { System.IO.Directory.Delete(dir, true); }
            // Clears the open-file flag, so later tests find no file table.
            p.Run(() => pETable.g_OpenFileExists = false);

            // in °F the window takes the control temperature in °F
            var units = npUserPref.pUserPref.g_Units;
            string deg = Ixromex.nuUtility.uUtility.g_DegreeString;
            try
            {
                p.Run(() =>
                {
                    // In °F the control shows 50 × 9/5 + 32 = 122; entering 140 °F must store (140
                    // − 32) × 5/9 = 60 °C.
                    npUserPref.pUserPref.g_Units = npUserPref.pUserPref.E_Units.english;
                    Ixromex.nuUtility.uUtility.g_DegreeString = "°F";
                    pETable.SetIni_vETable();
                });
                Assert.Equal(122M, p.Run(() => Img.Control<NumericUpDown>(pETable.g_Form, "nudControlTemp").Value));
                p.Run(() => Img.Control<NumericUpDown>(pETable.g_Form, "nudControlTemp").Value = 140M);
                Assert.Equal(60.0, pETable.g_ControlTemp, 9);
            }
            finally
            {
                p.Run(() => { npUserPref.pUserPref.g_Units = units; Ixromex.nuUtility.uUtility.g_DegreeString = deg; pETable.SetIni_vETable(); });
            }
            Assert.Empty(p.TakeMessages());
        }

        [Fact]
        public void AmbientCorrectionOfAHotFrameIsTheRadianceLeftBesideTheControlTemperature()
        {
            try
            {
                // A single point 1 table is made as in the test before, with emissivity 1 on the
                // left and about 0.5 on the right; then a 250 °C frame is loaded and
                // AmbientCorrection must succeed.
                float[,] amb = p.Run(() =>
                {
                    pESettings.SetIni_BackgroundTemp(25);
                    Img.Load((x, y) => x < 320 ? 50.0 : Seen(50, 0.5, 25));
                    pETable.Showform(uMain.VUi);
                    pETable.SetIni_ControlTemp(50);
                    pETable.SetIni_Threshold(0.1);
                    Img.Call(pETable.g_Form, "btnCreateSingle1_Click", null, EventArgs.Empty);
                    // a frame at 250 °C, whose raw counts are above 32767
                    Img.Load((x, y) => 250.0);
                    Assert.True((bool)Img.Call(pETable.g_Form, "AmbientCorrection"));
                    float[,] a = new float[uCal.g_ImageSizeY, uCal.g_ImageSizeX];
                    MIL.MbufGet(pETable.g_milAmbientF32, a);
                    return a;
                });
                // The table value divided by 1000 gives the emissivity e used for pixel (400,
                // 100).
                double e = p.Run(() => Img.Get(pETable.g_milSingle1U16))[100, 400] / 1000.0;
                Assert.InRange(e, 0.495, 0.505);
                // The expected value solves Rad(250) = e × Rad(50) + (1 − e) × amb for amb: the
                // radiance the surroundings must supply for a pixel of emissivity e to read 250
                // °C. A black pixel, e = 1, gets none and reads 0.
                Assert.Equal((Rad(250) - e * Rad(50)) / (1 - e), amb[100, 400], 2);
                Assert.Equal(0f, amb[100, 100]);     // black: no correction
            }
            finally { p.Run(() => { pETable.g_AmbientCorrectExists = false; pETable.g_AmbientCorrectTable = pETable.E_ActiveTable.none; }); }
            Assert.Empty(p.TakeMessages());
        }

        /// <summary>
        /// Two single tables, at 50 and 80 °C, with emissivity 0.4 right of x = 320. The double
        /// table must keep 0.4 there (397 to 403 thousandths) and black on the left (995 to 1000).
        /// </summary>
        [Fact]
        public void DoublePointTableIsTheEmissivityBetweenTwoControlTemperatures()
        {
            p.Run(() =>
            {
                pESettings.SetIni_BackgroundTemp(25);
                pETable.Showform(uMain.VUi);
                pETable.SetIni_Threshold(0.1);
                foreach (var (t, button) in new[] { (50.0, "btnCreateSingle1_Click"), (80.0, "btnCreateSingle2_Click") })
                {
                    pETable.SetIni_ControlTemp(t);
                    Img.Load((x, y) => x < 320 ? t : Seen(t, 0.4, 25));
                    Img.Call(pETable.g_Form, button, null, EventArgs.Empty);
                }
                Img.Call(pETable.g_Form, "btnCreateDouble_Click", null, EventArgs.Empty);
            });
            Assert.True(pETable.g_DoubleExists);
            Assert.Equal(pETable.E_ActiveTable.double_, pETable.g_ActiveTable);
            Assert.Equal(new[] { 50.0, 80.0 }, new[] { pETable.g_DoubleTemp1, pETable.g_DoubleTemp2 });
            ushort[,] table = p.Run(() => Img.Get(pETable.g_milDoubleU16));
            Assert.InRange(table[100, 100], 995, 1000);
            Assert.InRange(table[100, 400], 397, 403);
            Assert.Empty(p.TakeMessages());
        }

        [Fact]
        public void NoTableIsMadeOrUsedThatTheUserRefusesOrThatDoesNotExist()
        {
            try
            {
                p.Run(() =>
                {
                    pESettings.SetIni_BackgroundTemp(25);
                    Img.Load((x, y) => 28.0);
                    pETable.Showform(uMain.VUi);
                    pETable.SetIni_ControlTemp(30);    // less than 10 °C above the background
                });
                // Cancel answers the warning that 30 °C is only 5 °C above the 25 °C background,
                // so no table may be made.
                p.Reply = Ixromex.npMsgBox.pMsgBox.E_Return.cancel;
                p.Run(() => Img.Call(pETable.g_Form, "btnCreateSingle1_Click", null, EventArgs.Empty));
                Assert.Contains(p.TakeMessages(), m => m.Contains("at least 10°C higher than the background"));
                Assert.False(pETable.g_Single1Exists);

                p.Reply = Ixromex.npMsgBox.pMsgBox.E_Return.ok;
                p.Run(() =>
                {
                    // Choosing single point 2, which was never made, must raise its message. The
                    // double table then needs both single tables, so none becomes active and pixel
                    // (10, 10) of the final image still reads 28 °C.
                    Img.Call(pETable.g_Form, "radSingle2_Click", null, EventArgs.Empty);
                    Img.Call(pETable.g_Form, "btnCreateDouble_Click", null, EventArgs.Empty);
                });
                var m2 = p.TakeMessages();
                Assert.Contains(m2, m => m.Contains("The single point 2 table has not been created yet."));
                Assert.Contains(m2, m => m.Contains("both single point 1 and single point 2 tables must first be created"));
                Assert.Equal(pETable.E_ActiveTable.none, pETable.g_ActiveTable);
                Assert.False(pETable.g_DoubleExists);
                Assert.Equal(28.0, Img.TempC(p.Run(() => Img.Get(uImage.g_milFinalU16))[10, 10]), 6);
            }
            finally { p.Reply = Ixromex.npMsgBox.pMsgBox.E_Return.ok; }
        }
    }
}

namespace Ixromex.Tests
{
    using System.Drawing;
    using Ixromex.npOverManual;
    using Ixromex.npOverSettings;
    using Ixromex.npOverUi;

    [Collection("Program")]
    public class OverlayTests : ImageTests
    {
        readonly MIL_ID savedOverlay = MIL.M_NULL;
        readonly bool savedMade;
        readonly pOverSettings.E_MaxResolution savedRes;
        /// <summary>
        /// A field initializer, so it is read before the base constructor runs.
        /// </summary>
        readonly pOverUi.E_NudgeIncrement savedNudge = pOverUi.g_NudgeIncrement;
        readonly double[] savedManual;
        /// <summary>
        /// xUnit makes a new class instance for each test, so each test gets its own folder,
        /// deleted in Dispose.
        /// </summary>
        readonly string dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "ixr_overlay_" + Guid.NewGuid().ToString("N"));

        public OverlayTests(ProgramFixture p) : base(p)
        {
            System.IO.Directory.CreateDirectory(dir);
            MIL_ID c = MIL.M_NULL;
            // The overlay buffer is cloned with its pixels (M_COPY_SOURCE_DATA), so Dispose can
            // give the program back the overlay it had.
            p.Run(() => MIL.MbufClone(pOverUi.g_milOverlayU8, MIL.M_DEFAULT, MIL.M_DEFAULT, MIL.M_DEFAULT, MIL.M_DEFAULT, MIL.M_DEFAULT, MIL.M_COPY_SOURCE_DATA, ref c));
            savedOverlay = c;
            savedMade = pOverUi.g_OverlayOpenedOrCreated;
            savedRes = pOverSettings.g_MaxResolution;
            savedManual = new[] { pOverManual.g_OverlayLineLength, pOverManual.g_OverlayPixelSize, pOverManual.g_ThermalPixelSize };
        }

        public override void Dispose()
        {
            p.Run(() =>
            {
                if (pOverUi.g_FLoaded) pOverUi.g_Form.Close();
                MIL.MgraClear(MIL.M_DEFAULT, pOverUi.g_glGraphics);
                pOverUi.g_NumRegions = 0;
                // The buffer the test left is freed and the clone takes its place; from then on
                // the program holds the clone.
                MIL.MbufFree(pOverUi.g_milOverlayU8);
                pOverUi.g_milOverlayU8 = savedOverlay;
                pOverUi.g_OverlayOpenedOrCreated = savedMade;
                pOverSettings.SetIni_MaxResolution(savedRes);
                pOverUi.g_NudgeIncrement = savedNudge;
                pOverManual.g_OverlayLineLength = savedManual[0]; pOverManual.g_OverlayPixelSize = savedManual[1]; pOverManual.g_ThermalPixelSize = savedManual[2];
                // The display's scaled overlay is rebuilt from the restored buffer and settings.
                Ixromex.nuDisplay.uDisplay.CreateScaledOverlay();
            });
            System.IO.Directory.Delete(dir, true);
            base.Dispose();
        }

        static byte[,,] Rgb(MIL_ID buf)
        {
            MIL_INT sx = 0, sy = 0;
            MIL.MbufInquire(buf, MIL.M_SIZE_X, ref sx);
            MIL.MbufInquire(buf, MIL.M_SIZE_Y, ref sy);
            // A colour buffer is read as [band, y, x], bands 0 to 2 being red, green and blue, the
            // order At uses.
            byte[,,] px = new byte[3, (long)sy, (long)sx];
            MIL.MbufGet(buf, px);
            return px;
        }

        static Color At(byte[,,] px, int x, int y) { return Color.FromArgb(px[0, y, x], px[1, y, x], px[2, y, x]); }

        string Picture(int w, int h, Action<Graphics> draw)
        {
            // Named by size only, so two pictures of the same size in one test would share a file.
            // The red-brown background keeps picture pixels apart from grey padding, black and
            // white marks.
            string f = System.IO.Path.Combine(dir, "pic" + w + "x" + h + ".png");
            using (Bitmap b = new Bitmap(w, h))
            {
                using (Graphics g = Graphics.FromImage(b)) { g.Clear(Color.FromArgb(200, 40, 10)); draw(g); }
                b.Save(f, System.Drawing.Imaging.ImageFormat.Png);
            }
            return f;
        }

        [Fact]
        public void ThermalImageBecomesTheOverlayInItsPaletteColours()
        {
            byte[,,] lut = null, over = null;
            ushort[,] fin = null;
            p.Run(() =>
            {
                // The flag is cleared so the first thermal image is taken without the replace
                // question.
                pOverUi.g_OverlayOpenedOrCreated = false;
                Img.Load((x, y) => 20.0 + x / 20.0 + y / 40.0);
                pOverUi.Showform(uMain.VUi);
                Img.Call(pOverUi.g_Form, "btnGetThermalImage_Click", null, EventArgs.Empty);
                MIL_INT n = 0;
                MIL.MbufInquire(Ixromex.nuPalette.uPalette.g_milLutU8, MIL.M_SIZE_X, ref n);
                lut = new byte[3, 1, (long)n];
                MIL.MbufGet(Ixromex.nuPalette.uPalette.g_milLutU8, lut);
                over = Rgb(pOverUi.g_milOverlayU8);
                fin = Img.Get(uImage.g_milFinalU16);
            });
            Assert.True(pOverUi.g_OverlayOpenedOrCreated);
            Assert.Equal(new[] { 480, 640 }, new[] { over.GetLength(1), over.GetLength(2) });
            Assert.Equal("640 x 480", p.Run(() => Img.Control<ToolStripStatusLabel>(pOverUi.g_Form, "lblOverlaySize").Text));
            // Each sampled pixel must carry the palette colour of its final-image count i: lut[0,
            // 0, i], lut[1, 0, i] and lut[2, 0, i] as red, green and blue.
            foreach (var (x, y) in new[] { (0, 0), (100, 50), (320, 240), (639, 479), (500, 10) })
            {
                int i = fin[y, x];
                Color want = Color.FromArgb(lut[0, 0, i], lut[1, 0, i], lut[2, 0, i]);
                if (want.R == 0 && want.G == 0 && want.B == 0) want = Color.FromArgb(1, 1, 1);   // black is kept apart from the regions' colour
                Assert.Equal(want, At(over, x, y));
            }

            // a second thermal image asks first; cancel keeps the overlay
            p.Reply = Ixromex.npMsgBox.pMsgBox.E_Return.cancel;
            try
            {
                // After cancel, pixel (100, 50) must be unchanged although a 90 °C image was
                // offered.
                p.Run(() => { Img.Load((x, y) => 90.0); Img.Call(pOverUi.g_Form, "btnGetThermalImage_Click", null, EventArgs.Empty); });
            }
            finally { p.Reply = Ixromex.npMsgBox.pMsgBox.E_Return.ok; }
            Assert.Contains(p.TakeMessages(), m => m.Contains("replace the existing overlay with the thermal image"));
            Assert.Equal(At(over, 100, 50), At(p.Run(() => Rgb(pOverUi.g_milOverlayU8)), 100, 50));
        }

        /// <summary>
        /// 800 × 400 made 4:3 at the same width is 800 × 600: 200 grey rows, 100 above and 100
        /// below. Picture rows 0 to 399 land on rows 100 to 499, so rows 99 and 500 are grey and
        /// rows 100 and 499 the picture's colour. The black square at x and y 10 to 29 shows at
        /// (15, 115) as (1, 1, 1).
        /// </summary>
        [Fact]
        public void OpenedPictureIsFittedIntoAFourByThreeFrameWithinTheMaximumResolution()
        {
            string wide = Picture(800, 400, g => g.FillRectangle(Brushes.Black, 10, 10, 20, 20));
            string big = Picture(1280, 960, g => g.FillRectangle(Brushes.White, 640, 480, 2, 2));
            string tiny = Picture(30, 20, g => { });
            string ini = System.IO.Path.Combine(dir, "s.ini");
            p.Run(() =>
            {
                pOverUi.Showform(uMain.VUi);
                pOverSettings.SetIni_MaxResolution(pOverSettings.E_MaxResolution._1280x960);
                pOverUi.OpenOverlay(wide);
            });
            byte[,,] o = p.Run(() => Rgb(pOverUi.g_milOverlayU8));
            // 800 x 400 is padded with grey rows to 800 x 600, the picture centred
            Assert.Equal(new[] { 600, 800 }, new[] { o.GetLength(1), o.GetLength(2) });
            Assert.Equal(Color.FromArgb(128, 128, 128), At(o, 400, 99));
            Assert.Equal(Color.FromArgb(128, 128, 128), At(o, 400, 500));
            Assert.Equal(Color.FromArgb(200, 40, 10), At(o, 400, 100));
            Assert.Equal(Color.FromArgb(200, 40, 10), At(o, 400, 499));
            Assert.Equal(Color.FromArgb(1, 1, 1), At(o, 15, 115));    // black of the picture
            Assert.Equal("pic800x400.png", p.Run(() => Img.Control<ToolStripStatusLabel>(pOverUi.g_Form, "lblFiletitle").Text));

            // the largest resolution chosen in the settings window, saved and loaded back
            p.Run(() =>
            {
                pOverSettings.Showform(uMain.VUi);
                ComboBox cbo = Img.Control<ComboBox>(pOverSettings.g_Form, "cboMaxResolution");
                // Index 0 is expected to be 640 × 480. It is saved, overwritten with 5120 × 3840
                // and loaded back before the big picture opens.
                cbo.SelectedIndex = 0;
                Img.Call(pOverSettings.g_Form, "cboMaxResolution_SelectionChangeCommitted", null, EventArgs.Empty);
                pOverSettings.SaveINI(ini);
                pOverSettings.SetIni_MaxResolution(pOverSettings.E_MaxResolution._5120x3840);
                pOverSettings.LoadINI(ini);
                // 1280 × 960 is over the 640 × 480 limit and is halved. The 2 × 2 white dot at
                // (640, 480) shrinks to about one pixel at (320, 240), blended with the
                // background, whose green is 40, so only green above 100 is required.
                pOverUi.OpenOverlay(big);
            });
            Assert.Equal(pOverSettings.E_MaxResolution._640x480, pOverSettings.g_MaxResolution);
            o = p.Run(() => Rgb(pOverUi.g_milOverlayU8));
            Assert.Equal(new[] { 480, 640 }, new[] { o.GetLength(1), o.GetLength(2) });
            Assert.Equal(Color.FromArgb(200, 40, 10), At(o, 100, 100));
            Assert.True(At(o, 320, 240).G > 100);     // the white dot shrinks to half its place

            // a picture smaller than 40 x 30 is refused and the overlay stays
            p.Run(() => pOverUi.OpenOverlay(tiny));
            Assert.Contains(p.TakeMessages(), m => m.Contains("Overlay images must be at least 40 pixels in width and 30 pixels in height."));
            // The refused picture must leave the 640-wide overlay in place.
            Assert.Equal(640, p.Run(() => Rgb(pOverUi.g_milOverlayU8)).GetLength(2));
        }

        [Fact]
        public void FlipAndNudgeMoveTheOverlayAndUndoGoesBackToTheSetPoint()
        {
            string pic = Picture(640, 480, g => g.FillRectangle(Brushes.White, 199, 149, 3, 3));
            // Scans row 150 for the first white pixel whose left neighbour differs and returns the
            // next column, the middle of the three-pixel marker: 200 for the marker drawn at x 199
            // to 201.
            Func<int> markerX = () =>
            {
                byte[,,] o = Rgb(pOverUi.g_milOverlayU8);
                for (int x = 0; x < o.GetLength(2); x++) if (At(o, x, 150) == Color.FromArgb(255, 255, 255) && At(o, x - 1, 150) != At(o, x, 150)) return x + 1;
                return -1;
            };
            p.Run(() =>
            {
                pOverUi.g_OverlayOpenedOrCreated = false;
                pOverUi.Showform(uMain.VUi);
                Img.Call(pOverUi.g_Form, "btnFlipHoriz_Click", null, EventArgs.Empty);
            });
            Assert.Contains(p.TakeMessages(), m => m.Contains("An overlay has not yet been opened or created."));
            p.Run(() =>
            {
                pOverUi.OpenOverlay(pic);
                Img.Call(pOverUi.g_Form, "btnSetUndoOverlay_Click", null, EventArgs.Empty);
                Img.Call(pOverUi.g_Form, "btnFlipHoriz_Click", null, EventArgs.Empty);
            });
            // A horizontal flip of a 640-wide overlay maps column x to 639 − x, so the middle 200
            // goes to 439.
            Assert.Equal(439, p.Run(markerX));
            // three nudges right at 10 pixels each
            p.Run(() =>
            {
                Img.Control<ToolStripComboBox>(pOverUi.g_Form, "cboNudgeIncrement").SelectedIndex = 1;
                // Index 1 of the nudge increment is 10 pixels; three nudges right move the middle
                // from 439 to 469.
                for (int i = 0; i < 3; i++) Img.Call(pOverUi.g_Form, "btnNudgeRight_Click", null, EventArgs.Empty);
            });
            Assert.Equal(469, p.Run(markerX));
            p.Run(() => Img.Call(pOverUi.g_Form, "btnUndo_Click", null, EventArgs.Empty));
            // Undo goes back to the point set by btnSetUndoOverlay, before the flip as well as the
            // nudges, so the middle is back at 200. Redo returns to 469.
            Assert.Equal(200, p.Run(markerX));
            p.Run(() => Img.Call(pOverUi.g_Form, "btnRedo_Click", null, EventArgs.Empty));
            Assert.Equal(469, p.Run(markerX));
            Assert.Empty(p.TakeMessages());
        }

        [Fact]
        public void ManualAlignmentTakesThePixelSizeFromALineAndPutsTheOverlayPointOnTheThermalPoint()
        {
            string pic = Picture(640, 480, g => g.FillRectangle(Brushes.White, 199, 149, 3, 3));
            p.Run(() =>
            {
                Img.Load((x, y) => 25.0);
                pOverUi.Showform(uMain.VUi);
                pOverUi.OpenOverlay(pic);
                Img.Call(pOverUi.g_Form, "btnManualAlign_Click", null, EventArgs.Empty);
                // an overlay line region of 200 pixels, as the user draws it
                MIL.MgraLine(pOverUi.g_gcGraphics, pOverUi.g_glGraphics, 100, 100, 220, 260);
                // The region count is set by hand because the line goes straight into the graphic
                // list, not through the drawing tools. From (100, 100) to (220, 260) is √(120² +
                // 160²) = 200 pixels, so a length of 1000 gives 1000 / 200 = 5 per overlay pixel.
                pOverUi.g_NumRegions = 1;
                Img.Control<NumericUpDown>(pOverManual.g_Form, "nudOverlayLineLength").Value = 1000M;
                Img.Call(pOverManual.g_Form, "btnCalcOverlayPixelSize_Click", null, EventArgs.Empty);
            });
            Assert.Equal(1000, pOverManual.g_OverlayLineLength);
            Assert.Equal(5.0, pOverManual.g_OverlayPixelSize, 9);
            Assert.Equal(5M, p.Run(() => Img.Control<NumericUpDown>(pOverManual.g_Form, "nudOverlayPixelSize").Value));

            // aligning to a point needs a point on the overlay and one on the thermal image
            p.Run(() =>
            {
                // A point exists on the thermal image, but the overlay holds the line and no
                // point, so the alignment must be refused with the message.
                uGraphics.CreateRegion(1, 300, 250, 0, 0);
                Img.Call(pOverManual.g_Form, "btnAlignOverlayToPoint_Click", null, EventArgs.Empty);
            });
            Assert.Contains(p.TakeMessages(), m => m.Contains("there must exist only one region on the overlay which must be a point region."));

            p.Run(() =>
            {
                MIL.MgraClear(MIL.M_DEFAULT, pOverUi.g_glGraphics);
                MIL.MgraDot(pOverUi.g_gcGraphics, pOverUi.g_glGraphics, 200, 150);
                Img.Control<NumericUpDown>(pOverManual.g_Form, "nudOverlayPixelSize").Value = 10M;
                Img.Control<NumericUpDown>(pOverManual.g_Form, "nudThermalPixelSize").Value = 10M;
                // Both pixel sizes are 10, so the overlay keeps its scale and only moves. The dot
                // at (200, 150), the marker's middle, goes to the thermal point (300, 250), a
                // shift of (+100, +100). The marker then covers 299 to 301, its old place shows
                // the picture's colour, and (50, 50) comes from (−50, −50), outside the picture,
                // so it is black.
                Img.Call(pOverManual.g_Form, "btnAlignOverlayToPoint_Click", null, EventArgs.Empty);
            });
            byte[,,] o = p.Run(() => Rgb(pOverUi.g_milOverlayU8));
            Assert.Equal(Color.FromArgb(255, 255, 255), At(o, 300, 250));
            Assert.Equal(Color.FromArgb(255, 255, 255), At(o, 301, 251));
            Assert.Equal(Color.FromArgb(200, 40, 10), At(o, 200, 150));
            Assert.Equal(Color.FromArgb(0, 0, 0), At(o, 50, 50));     // moved in from outside the picture
            Assert.Empty(p.TakeMessages());
        }
        static void Mouse(Control c, string ev, int x, int y)
        {
            // Calls the protected On<ev> method of Control by reflection with the left button and
            // one click at (x, y). This raises the event and runs the program's handlers as a real
            // mouse would, with no input from the system.
            typeof(Control).GetMethod("On" + ev, Img.Any).Invoke(c, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
        }

        // Draws a polyline through the points the way the user does: a move to and a click at each, then a double click.
        static void DrawPolyline(Control panel, int[] xs, int[] ys)
        {
            for (int i = 0; i < xs.Length; i++) { Mouse(panel, "MouseMove", xs[i], ys[i]); Mouse(panel, "MouseDown", xs[i], ys[i]); Mouse(panel, "MouseUp", xs[i], ys[i]); }
            // OnDoubleClick gets EventArgs without a position, so the cursor is first put over the
            // last vertex in screen coordinates, for handlers that ask where it is.
            Cursor.Position = panel.PointToScreen(new Point(xs[xs.Length - 1], ys[ys.Length - 1]));
            typeof(Control).GetMethod("OnDoubleClick", Img.Any).Invoke(panel, new object[] { EventArgs.Empty });
        }

        [Fact]
        public void AutoAlignmentMapsTheOverlayPolylineOntoTheThermalPolyline()
        {
            string pic = Picture(640, 480, g => g.FillRectangle(Brushes.White, 199, 199, 3, 3));
            double[] tx = new double[4], ty = new double[4];
            p.Run(() =>
            {
                Img.Load((x, y) => 25.0);
                pOverUi.Showform(uMain.VUi);
                pOverUi.OpenOverlay(pic);
                // a line on the overlay is not what auto alignment takes
                Img.Call(pOverUi.g_Form, "btnLine_Click", null, EventArgs.Empty);
                Panel pan = Img.Control<Panel>(pOverUi.g_Form, "panDisplay");
                // A drag from (10, 10) to (60, 60) with the line tool makes a line region, which
                // auto alignment must refuse.
                Mouse(pan, "MouseDown", 10, 10); Mouse(pan, "MouseMove", 60, 60); Mouse(pan, "MouseUp", 60, 60);
                Img.Call(pOverUi.g_Form, "btnAutoAlign_Click", null, EventArgs.Empty);
            });
            Assert.Contains(p.TakeMessages(), m => m.Contains("must be a polyline region with 4 vertices"));
            p.Run(() =>
            {
                Img.Call(pOverUi.g_Form, "btnDeleteRegion_Click", null, EventArgs.Empty);
                // the corners of a square on the overlay, and the same corners on the thermal image at half the size
                Img.Call(pOverUi.g_Form, "btnPolyline_Click", null, EventArgs.Empty);
                // The overlay square has sides of 200. The thermal one below, with corners 150 to
                // 250 by 120 to 220, has sides of 100, half the size.
                DrawPolyline(Img.Control<Panel>(pOverUi.g_Form, "panDisplay"), new[] { 100, 300, 300, 100 }, new[] { 100, 100, 300, 300 });
                // The main display's tool is set to polyline, so the clicks on its panel draw one.
                Ixromex.nuDisplay.uDisplay.Set_DisplayTool(Ixromex.nuDisplay.uDisplay.E_SelectedTool.polyline);
                DrawPolyline(Img.Control<Control>(uMain.VUi, "panDisplay"), new[] { 150, 250, 250, 150 }, new[] { 120, 120, 220, 220 });
            });
            // Pumping lets the program finish the thermal polyline after its double click.
            p.Pump(300);
            p.Run(() =>
            {
                for (int k = 0; k < 4; k++)
                {
                    // Vertex k of graphic 0 in uGraphics' list: the thermal polyline's corners as
                    // the program stored them.
                    MIL.MgraInquireList(uGraphics.g_glGraphics, MIL.M_GRAPHIC_INDEX(0), k, MIL.M_POSITION_X, ref tx[k]);
                    MIL.MgraInquireList(uGraphics.g_glGraphics, MIL.M_GRAPHIC_INDEX(0), k, MIL.M_POSITION_Y, ref ty[k]);
                }
                Img.Call(pOverUi.g_Form, "btnAutoAlign_Click", null, EventArgs.Empty);
            });
            Assert.Equal(1, pOverUi.g_NumRegions);
            Assert.Equal(1, uGraphics.g_NumRegions);
            // The thermal square's sides must measure 100 as stored, in x between corners 0 and 1
            // and in y between corners 1 and 2.
            Assert.Equal(new[] { 100.0, 100.0 }, new[] { tx[1] - tx[0], ty[2] - ty[1] });
            // the centre of the overlay square lands on the centre of the thermal one
            byte[,,] o = p.Run(() => Rgb(pOverUi.g_milOverlayU8));
            // The centre is the mean of opposite corners 0 and 2. The marker drawn at the overlay
            // square's centre (200, 200) must land there, blended by the halving, so green above
            // 150 is required. Four pixels off shows the picture's colour, and (200, 200) must no
            // longer hold the marker.
            int cx = (int)Math.Round((tx[0] + tx[2]) / 2), cy = (int)Math.Round((ty[0] + ty[2]) / 2);
            Assert.True(At(o, cx, cy).G > 150, At(o, cx, cy).ToString());
            Assert.Equal(Color.FromArgb(200, 40, 10), At(o, cx + 4, cy + 4));
            Assert.Equal(Color.FromArgb(200, 40, 10), At(o, 200, 200));
            Assert.Empty(p.TakeMessages());
        }
    }
}
