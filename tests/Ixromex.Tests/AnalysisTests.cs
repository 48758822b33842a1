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
        public const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        public static ushort Raw(double tempC) { return (ushort)Math.Round(uCal.g_16Bit0 + tempC * uCal.g_16BitResolution); }

        // Puts an image of the given temperatures (°C) into the absolute image and processes it
        // the way an opened image is processed.
        public static void Load(Func<int, int, double> tempC)
        {
            ushort[,] px = new ushort[uCal.g_ImageSizeY, uCal.g_ImageSizeX];
            for (int y = 0; y < uCal.g_ImageSizeY; y++)
                for (int x = 0; x < uCal.g_ImageSizeX; x++)
                    px[y, x] = Raw(tempC(x, y));
            MIL.MbufPut(uImage.g_milAbsU16, px);
            uImage.ProcessImage(uImage.E_CaptureType.noCapture, false, false, false);
        }

        public static ushort[,] Get(MIL_ID buf)
        {
            MIL_INT sx = 0, sy = 0;
            MIL.MbufInquire(buf, MIL.M_SIZE_X, ref sx);
            MIL.MbufInquire(buf, MIL.M_SIZE_Y, ref sy);
            ushort[,] px = new ushort[(long)sy, (long)sx];
            MIL.MbufGet(buf, px);
            return px;
        }

        public static double TempC(ushort raw) { return (raw - uCal.g_16Bit0) / (double)uCal.g_16BitResolution; }

        public static object Field(object o, string name)
        {
            Type t = o as Type ?? o.GetType();
            for (; t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, Any);
                if (f != null) return f.GetValue(o is Type ? null : o);
            }
            throw new MissingFieldException(name);
        }

        public static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, Any).Invoke(o, args);
        }

        public static T Control<T>(object form, string name) { return (T)Field(form, name); }

        // The X and Y data a graph plot holds.
        public static double[] Xs(Plot plot) { lock (Field(plot, "Sync")) return ((List<double>)Field(plot, "Xs")).ToArray(); }
        public static double[] Ys(Plot plot) { lock (Field(plot, "Sync")) return ((List<double>)Field(plot, "Ys")).ToArray(); }
    }

    [Collection("Program")]
    public class AnalysisTests : IDisposable
    {
        readonly ProgramFixture p;
        readonly ushort[,] savedAbs;

        public AnalysisTests(ProgramFixture p)
        {
            this.p = p;
            savedAbs = p.Run(() => Img.Get(uImage.g_milAbsU16));
            p.TakeMessages();
        }

        public void Dispose()
        {
            p.Run(() =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != uMain.VUi && f.Owner == uMain.VUi).ToList()) f.Close();
                if (uGraphics.g_NumRegions > 0) uGraphics.DeleteAllRegions(false);
                MIL.MbufPut(uImage.g_milAbsU16, savedAbs);
                uImage.ProcessImage(uImage.E_CaptureType.noCapture, false, false, false);
            });
            p.Pump(200);
            p.TakeMessages();
        }

        T Wait<T>(Func<T> get, Func<T, bool> done)
        {
            T v = default(T);
            for (int i = 0; i < 100; i++) { v = p.Run(get); if (done(v)) return v; p.Pump(50); }
            return v;
        }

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

            Assert.InRange(area, 200, 231);
            Assert.Equal(100, ys.Length);
            Assert.Equal(area, ys.Sum());
            Assert.Equal(area - 20, ys[0]);
            Assert.Equal(20, ys[99]);
            Assert.Equal(25.0, xs[0], 6);
            Assert.Equal(35.0, xs[99], 6);
            Assert.Empty(p.TakeMessages());
        }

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
            Assert.Empty(p.TakeMessages());
        }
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
            p.Pump(200);
            Assert.Equal(ys, p.Run(() => Img.Ys(plot)));
            p.Run(() => pHisto.Set_FreezeUpdates(false));

            // the point region and a region not drawn have no histogram
            int saved = pHisto.g_Region;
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

        [Fact]
        public void LineProfileRunsInTheDirectionOfTheLineInMeasuredUnits()
        {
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
                Assert.Empty(Wait(() => Img.Ys(plot), v => v.Length == 0));
            }
            finally { p.Run(() => npMeasure.pMeasure.SetIni_PixelSize(savedSize)); }
            Assert.Empty(p.TakeMessages());
        }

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
                Assert.Equal(2.5, npMeasure.pMeasure.g_PixelSize);

                // the mouse moves over image pixel (130, 140), then clicks
                p.Run(() =>
                {
                    double zoom = 0, offX = 0, offY = 0;
                    MIL.MdispInquire(Ixromex.nuDisplay.uDisplay.g_milDisplay, MIL.M_ZOOM_FACTOR_X, ref zoom);
                    MIL.MdispInquire(Ixromex.nuDisplay.uDisplay.g_milDisplay, MIL.M_PAN_X, ref offX);
                    MIL.MdispInquire(Ixromex.nuDisplay.uDisplay.g_milDisplay, MIL.M_PAN_Y, ref offY);
                    int dx = (int)Math.Round((130 - offX + 0.5) * zoom), dy = (int)Math.Round((140 - offY + 0.5) * zoom);
                    Img.Call(uMain.VUi, "panDisplay_MouseMove", uMain.VUi, new MouseEventArgs(MouseButtons.None, 0, dx, dy, 0));
                    Ixromex.nuDisplay.uDisplay.DisplayClicked(Ixromex.nuDisplay.uDisplay.E_SelectedTool.pointer, dx, dy);
                });
                string[] shown = p.Run(() => new[] { "lblDistX", "lblDistY", "lblDist", "lblClickDist" }
                    .Select(n => Img.Control<Label>(npMeasure.pMeasure.g_Form, n).Text).ToArray());
                Assert.Equal(new[] { "30.0 px   75.0 um", "40.0 px   100.0 um", "50.0 px   125.0 um", "50.0 px   125.0 um" }, shown);
                Assert.True(p.Run(() => Img.Control<GroupBox>(npMeasure.pMeasure.g_Form, "grpCursor").Visible));
            }
            finally { p.Run(() => npMeasure.pMeasure.SetIni_PixelSize(savedSize)); }
            Assert.Empty(p.TakeMessages());
        }
    }
}
