// Stand-in for the National Instruments Measurement Studio UI library (NationalInstruments.UI), which
// no registry serves: the ranges, axes, plots, cursors and settings that the program's graphs use.
// Plots keep the data they are given (up to HistoryCapacity points, oldest dropped first), axes in an
// auto-scale mode take their range from the visible plots' data, and cursors snap to their plot's data.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;

namespace NationalInstruments.UI
{
    public struct Range
    {
        public Range(double minimum, double maximum) { Minimum = minimum; Maximum = maximum; }
        public double Minimum { get; }
        public double Maximum { get; }
    }

    public enum AxisMode { Fixed, AutoScaleLoose, AutoScaleExact, PermanentAutoScale }
    public enum LineStyle { None, Solid, Dot }
    public enum PointStyle { None, EmptySquare }
    public enum PlotFillMode { None, NoFill, ToBase }
    public enum FillStyle { None }
    public enum CursorCrosshairMode { None, FullSize, Large, Primary, SpecifiedAxis }
    public enum CursorSnapMode { Floating, ToPlot, SnapToNearestXIndex, InterpolatingSnapping, HighResolutionSnapping }
    [Flags] public enum GraphInteractionModes { None = 0, PointSelection = 1 }
    public enum GraphDefaultInteractionMode { None, ZoomXY, ZoomInXY, RectangleZoom, PanXY, PanAxes, Pan, PointSelection, GraphPalette }
    public enum FormatStringMode { Numeric }
    public enum DataOrientation { DataInRows }

    public class ActionEventArgs : EventArgs { }
    public delegate void ActionEventHandler(object sender, ActionEventArgs e);

    public sealed class FormatString
    {
        public FormatString(FormatStringMode mode, string format) { Format = format; }
        internal string Format { get; }
    }

    public sealed class NumericFormatMode
    {
        NumericFormatMode() { }
        public static NumericFormatMode CreateSimpleDoubleMode(int digits) => new NumericFormatMode();
    }

    public sealed class AxisDivisions
    {
        public double Base { get; set; }
        public double Interval { get; set; } = 1;
        public FormatString LabelFormat { get; set; }
        public bool TickVisible { get; set; } = true;
        public bool GridVisible { get; set; }
        public LineStyle GridLineStyle { get; set; } = LineStyle.Solid;
        public Color GridColor { get; set; } = Color.Gray;
    }

    public abstract class Axis
    {
        AxisMode mode = AxisMode.AutoScaleLoose;
        Range range = new Range(0, 10);
        string caption = "";
        internal Func<Axis, Range?> DataRange;
        internal Action Changed;

        public AxisMode Mode { get => mode; set { mode = value; AutoScale(); Changed?.Invoke(); } }
        public Range Range { get => range; set { range = value; Changed?.Invoke(); } }
        public string Caption { get => caption; set { caption = value; Changed?.Invoke(); } }
        public bool AutoSpacing { get; set; } = true;
        public int AutoMinorDivisionFrequency { get; set; } = 4;
        public AxisDivisions MajorDivisions { get; } = new AxisDivisions();
        public AxisDivisions MinorDivisions { get; } = new AxisDivisions { TickVisible = false };
        public bool EndLabelsAlwaysVisible { get; set; } = true;
        public NumericFormatMode EditRangeNumericFormatMode { get; set; }

        internal void AutoScale()
        {
            Range? data = mode == AxisMode.Fixed ? null : DataRange?.Invoke(this);
            if (data == null) return;
            double min = data.Value.Minimum, max = data.Value.Maximum;
            if (max <= min) { double d = min == 0 ? 1 : Math.Abs(min) * 0.1; min -= d; max += d; }
            if (mode != AxisMode.AutoScaleExact)
            {
                double step = NiceStep((max - min) / 5);
                min = Math.Floor(min / step) * step;
                max = Math.Ceiling(max / step) * step;
            }
            range = new Range(min, max);
        }

        internal static double NiceStep(double rough)
        {
            if (!(rough > 0) || double.IsInfinity(rough)) return 1;
            double mag = Math.Pow(10, Math.Floor(Math.Log10(rough))), f = rough / mag;
            return (f <= 1 ? 1 : f <= 2 ? 2 : f <= 5 ? 5 : 10) * mag;
        }
    }

    public sealed class XAxis : Axis { }
    public sealed class YAxis : Axis { }

    public abstract class Plot
    {
        int capacity = 1000;
        bool visible = true;
        internal readonly object Sync = new object();
        internal readonly List<double> Xs = new List<double>(), Ys = new List<double>();
        internal Action<Plot> Changed;

        public int HistoryCapacity { get => capacity; set { capacity = value; Update(() => { }); } }
        public int HistoryCount { get { lock (Sync) return Ys.Count; } }
        public XAxis XAxis { get; set; }
        public YAxis YAxis { get; set; }
        public bool Visible { get => visible; set { visible = value; Changed?.Invoke(this); } }
        public LineStyle LineStyle { get; set; } = LineStyle.Solid;
        public Color LineColor { get; set; } = Color.White;
        public LineStyle LineToBaseStyle { get; set; }
        public float LineToBaseWidth { get; set; } = 1;
        public Color LineToBaseColor { get; set; } = Color.White;
        public PlotFillMode FillMode { get; set; }
        public FillStyle FillToBaseStyle { get; set; }
        public PointStyle PointStyle { get; set; }
        public Size PointSize { get; set; } = new Size(5, 5);
        public Color PointColor { get; set; } = Color.White;

        public void ClearData() => Update(() => { Xs.Clear(); Ys.Clear(); });

        internal void Update(Action change)
        {
            lock (Sync)
            {
                change();
                int extra = Ys.Count - Math.Max(0, capacity);
                if (extra > 0) { Xs.RemoveRange(0, extra); Ys.RemoveRange(0, extra); }
            }
            Changed?.Invoke(this);
        }

        internal void Append(IEnumerable<double> x, IEnumerable<double> y, bool replace) => Update(() =>
        {
            if (replace) { Xs.Clear(); Ys.Clear(); }
            using (var ex = x.GetEnumerator())
            using (var ey = y.GetEnumerator())
                while (ex.MoveNext() && ey.MoveNext()) { Xs.Add(ex.Current); Ys.Add(ey.Current); }
        });
    }

    public sealed class WaveformPlot : Plot
    {
        public void PlotY(double[] yData, double start, double increment) =>
            Append(yData.Select((v, i) => start + i * increment), yData, true);
    }

    public sealed class ScatterPlot : Plot
    {
        public void PlotXY(double[] xData, double[] yData) => Append(xData, yData, true);
        public void PlotXYAppend(double xData, double yData) => Append(new[] { xData }, new[] { yData }, false);
    }

    public sealed class XYCursor
    {
        double x, y;
        Plot plot;
        bool visible = true;
        internal Action Changed;

        public Plot Plot { get => plot; set { plot = value; Snap(x); } }
        public Color Color { get; set; } = Color.White;
        public CursorCrosshairMode HorizontalCrosshairMode { get; set; } = CursorCrosshairMode.FullSize;
        public CursorCrosshairMode VerticalCrosshairMode { get; set; } = CursorCrosshairMode.FullSize;
        public CursorSnapMode SnapMode { get; set; } = CursorSnapMode.ToPlot;
        public PointStyle PointStyle { get; set; } = PointStyle.EmptySquare;
        public Size PointSize { get; set; } = new Size(7, 7);
        public bool Visible { get => visible; set { visible = value; Changed?.Invoke(); } }
        public double XPosition { get => x; set => Snap(value); }
        public double YPosition => y;

        // Floating keeps the X given; interpolating snapping takes Y on the line between the two data
        // points around X; the other modes move the cursor onto the data point nearest in X.
        internal void Snap(double target)
        {
            x = target;
            if (plot != null && SnapMode != CursorSnapMode.Floating)
                lock (plot.Sync)
                {
                    var xs = plot.Xs; var ys = plot.Ys;
                    int n = ys.Count, k = -1;
                    for (int i = 0; i < n; i++) if (k < 0 || Math.Abs(xs[i] - target) < Math.Abs(xs[k] - target)) k = i;
                    if (k >= 0) { x = xs[k]; y = ys[k]; }
                    if (SnapMode == CursorSnapMode.InterpolatingSnapping)
                        for (int i = 0; i + 1 < n; i++)
                            if ((target - xs[i]) * (target - xs[i + 1]) <= 0 && xs[i] != xs[i + 1])
                            {
                                x = target;
                                y = ys[i] + (ys[i + 1] - ys[i]) * (target - xs[i]) / (xs[i + 1] - xs[i]);
                                break;
                            }
                }
            Changed?.Invoke();
        }
    }

    public sealed class GraphCollection<T> : Collection<T>
    {
        internal Action<T> Added, Removed;

        public void AddRange(T[] items) { foreach (var item in items) Add(item); }

        protected override void InsertItem(int index, T item) { base.InsertItem(index, item); Added?.Invoke(item); }

        protected override void RemoveItem(int index)
        {
            var item = this[index];
            base.RemoveItem(index);
            Removed?.Invoke(item);
        }

        protected override void ClearItems()
        {
            var old = this.ToList();
            base.ClearItems();
            foreach (var item in old) Removed?.Invoke(item);
        }
    }
}
