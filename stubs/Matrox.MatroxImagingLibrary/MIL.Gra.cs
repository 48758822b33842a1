// Stand-in for the Matrox Imaging Library (MIL), which no registry serves: graphics contexts, graphic
// lists, drawing into lists or images, rasterised regions, interactive drawing/selection/editing and
// the graphic-list hooks.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace Matrox.MatroxImagingLibrary
{
    internal class GraCtx
    {
        public long Color = MIL.M_COLOR_WHITE, Bg = MIL.M_COLOR_BLACK, BgMode = MIL.M_TRANSPARENT;
        public readonly Dictionary<long, double> Ctl = new Dictionary<long, double>();
        public GraCtx Clone() { GraCtx c = new GraCtx { Color = Color, Bg = Bg, BgMode = BgMode }; foreach (var kv in Ctl) c.Ctl[kv.Key] = kv.Value; return c; }
    }

    internal class Gr
    {
        public const long TEXT = 1513;
        public long Type, Label, Color, Bg, BgMode;
        public double[] X, Y;
        public double W, H, Ang, RX, RY, SA, EA = 360;
        public string Text;
        public bool Sel, Fill, Disp, Bottom;
        public Dictionary<long, double> F = new Dictionary<long, double>();
        public bool On(long k) { double v; return !F.TryGetValue(k, out v) || v != MIL.M_DISABLE; }

        public Gr Clone()
        {
            Gr g = (Gr)MemberwiseClone();
            g.X = (double[])X.Clone(); g.Y = (double[])Y.Clone(); g.F = new Dictionary<long, double>(F);
            return g;
        }

        // Outline points in image coordinates (vertices for lines/polygons, corners for rectangles, samples for arcs).
        public List<PointD> Pts()
        {
            List<PointD> p = new List<PointD>();
            double c = Math.Cos(Ang * Math.PI / 180), s = Math.Sin(Ang * Math.PI / 180);
            Func<double, double, PointD> rot = (dx, dy) => new PointD(X[0] + dx * c + dy * s, Y[0] - dx * s + dy * c);
            if (Type == MIL.M_GRAPHIC_TYPE_RECT)
                foreach (var q in new[] { new[] { -1, -1 }, new[] { 1, -1 }, new[] { 1, 1 }, new[] { -1, 1 } }) p.Add(rot(q[0] * W / 2, q[1] * H / 2));
            else if (Type == MIL.M_GRAPHIC_TYPE_ARC)
            {
                double span = EA - SA; if (span <= 0) span += 360;
                int n = 72;
                for (int i = 0; i <= n; i++) { double a = (SA + span * i / n) * Math.PI / 180; p.Add(rot(RX * Math.Cos(a), -RY * Math.Sin(a))); }
            }
            else for (int i = 0; i < X.Length; i++) p.Add(new PointD(X[i], Y[i]));
            return p;
        }

        public bool Closed { get { return Type == MIL.M_GRAPHIC_TYPE_RECT || Type == MIL.M_GRAPHIC_TYPE_POLYGON || (Type == MIL.M_GRAPHIC_TYPE_ARC && Math.Abs(EA - SA) >= 360); } }

        public void Move(double dx, double dy) { for (int i = 0; i < X.Length; i++) { X[i] += dx; Y[i] += dy; } }
    }

    internal struct PointD { public double X, Y; public PointD(double x, double y) { X = x; Y = y; } }

    internal class GraHook { public long Type; public MIL_GRA_HOOK_FUNCTION_PTR Fn; public IntPtr User; }

    internal class GraEvt { public long State, Prev, Type, Label, Index; }

    internal class GraList
    {
        public readonly List<Gr> G = new List<Gr>();
        public long NextLabel = 1;
        public readonly Dictionary<long, double> Ctl = new Dictionary<long, double>();
        public readonly List<GraHook> Hooks = new List<GraHook>();
        public long Pend, PendSub;
        public GraCtx PendCtx;
        public Gr Draft, Drag, DragOrig;
        public int DragHandle = -1;
        public double DX0, DY0;
        public bool Moved;
        // A list armed by MgraInteractive is not idle, but it is banding only once the drawing has begun.
        public long State { get { return Draft != null ? MIL.M_INTERACTIVE_MODE_BAND : Pend != 0 ? MIL.M_PREPARING : Drag != null ? MIL.M_INTERACTIVE_DRAG : MIL.M_IDLE; } }
        public double C(long k, double def) { double v; return Ctl.TryGetValue(k, out v) ? v : def; }
    }

    public static partial class MIL
    {
        public static MIL_ID MgraAlloc(MIL_ID sys, ref MIL_ID id) { id = Add(new GraCtx()); return id; }
        public static MIL_ID MgraAllocList(MIL_ID sys, long flag, ref MIL_ID id) { id = Add(new GraList()); return id; }

        public static void MgraFree(MIL_ID id)
        {
            object o = Find(id.V);
            if (o is GraCtx || o is GraList) { Remove(id); if (o is GraList) DispForget(o); }
            else Err("MgraFree", "Invalid identifier.");
        }

        static GraCtx Ctx(MIL_ID id, string fn) { return id.V == M_DEFAULT ? new GraCtx() : Get<GraCtx>(id, fn); }

        public static void MgraControl(MIL_ID id, long type, double v)
        {
            GraCtx g = Get<GraCtx>(id);
            if (g == null) return;
            if (type == M_COLOR) g.Color = (long)v;
            else if (type == M_BACKGROUND_COLOR) g.Bg = (long)v;
            else if (type == M_BACKGROUND_MODE) g.BgMode = (long)v;
            else g.Ctl[type] = v;
        }

        /// <summary>
        /// The font is stored under key -1 but never read back. Text is always drawn with the fixed
        /// 10-pixel sans-serif SmallFont, unlike MIL, which draws with the selected font.
        /// </summary>
        public static void MgraFont(MIL_ID id, long font) { GraCtx g = Get<GraCtx>(id); if (g != null) g.Ctl[-1] = font; }

        static Gr NewGr(GraCtx g, long type, double[] x, double[] y)
        {
            Gr r = new Gr { Type = type, X = x, Y = y, Color = g.Color, Bg = g.Bg, BgMode = g.BgMode };
            foreach (var kv in g.Ctl) r.F[kv.Key] = kv.Value;
            double u;
            r.Disp = g.Ctl.TryGetValue(M_INPUT_UNITS, out u) && u == M_DISPLAY;
            r.Bottom = g.Ctl.TryGetValue(M_TEXT_ALIGN_VERTICAL, out u) && u == M_BOTTOM;
            return r;
        }

        // Adds a graphic to a list, or burns it into an image.
        static void Put(MIL_ID dst, Gr r, string fn)
        {
            object o = Find(dst.V);
            GraList l = o as GraList;
            if (l != null) { lock (l) { r.Label = l.NextLabel++; l.G.Add(r); } Changed(l); }
            else if (o is Buf) Burn((Buf)o, new List<Gr> { r });
            else Err(fn, "Invalid destination identifier.");
        }

        internal static void GraRect(GraCtx g, MIL_ID dst, double x1, double y1, double x2, double y2, bool fill, string fn)
        {
            Gr r = NewGr(g, M_GRAPHIC_TYPE_RECT, new[] { (x1 + x2) / 2 }, new[] { (y1 + y2) / 2 });
            r.W = Math.Abs(x2 - x1); r.H = Math.Abs(y2 - y1); r.Fill = fill;
            Put(dst, r, fn);
        }

        public static void MgraDot(MIL_ID gc, MIL_ID dst, double x, double y)
        { GraCtx g = Ctx(gc, "MgraDot"); if (g != null) Put(dst, NewGr(g, M_GRAPHIC_TYPE_DOT, new[] { x }, new[] { y }), "MgraDot"); }

        public static void MgraLine(MIL_ID gc, MIL_ID dst, double x1, double y1, double x2, double y2)
        { GraCtx g = Ctx(gc, "MgraLine"); if (g != null) Put(dst, NewGr(g, M_GRAPHIC_TYPE_LINE, new[] { x1, x2 }, new[] { y1, y2 }), "MgraLine"); }

        public static void MgraLines(MIL_ID gc, MIL_ID dst, long n, double[] x, double[] y, long x2, long y2, long mode)
        {
            GraCtx g = Ctx(gc, "MgraLines");
            if (g == null || x == null || y == null) return;
            int m = (int)Math.Min(n, Math.Min(x.Length, y.Length));
            double[] xs = new double[m], ys = new double[m];
            Array.Copy(x, xs, m); Array.Copy(y, ys, m);
            Put(dst, NewGr(g, mode == M_POLYGON ? M_GRAPHIC_TYPE_POLYGON : M_GRAPHIC_TYPE_POLYLINE, xs, ys), "MgraLines");
        }

        public static void MgraRect(MIL_ID gc, MIL_ID dst, double x1, double y1, double x2, double y2)
        { GraCtx g = Ctx(gc, "MgraRect"); if (g != null) GraRect(g, dst, x1, y1, x2, y2, false, "MgraRect"); }

        public static void MgraRectFill(MIL_ID gc, MIL_ID dst, double x1, double y1, double x2, double y2)
        { GraCtx g = Ctx(gc, "MgraRectFill"); if (g != null) GraRect(g, dst, x1, y1, x2, y2, true, "MgraRectFill"); }

        public static void MgraRectAngle(MIL_ID gc, MIL_ID dst, double x, double y, double w, double h, double angle, long mode)
        {
            GraCtx g = Ctx(gc, "MgraRectAngle");
            if (g == null) return;
            Gr r = NewGr(g, M_GRAPHIC_TYPE_RECT, new[] { mode == M_CENTER_AND_DIMENSION ? x : x + w / 2 }, new[] { mode == M_CENTER_AND_DIMENSION ? y : y + h / 2 });
            r.W = w; r.H = h; r.Ang = angle;
            Put(dst, r, "MgraRectAngle");
        }

        public static void MgraArc(MIL_ID gc, MIL_ID dst, double x, double y, double rx, double ry, double sa, double ea)
        { MgraArcAngle(gc, dst, x, y, rx, ry, sa, ea, 0, M_DEFAULT); }

        public static void MgraArcAngle(MIL_ID gc, MIL_ID dst, double x, double y, double rx, double ry, double sa, double ea, double angle, long flag)
        {
            GraCtx g = Ctx(gc, "MgraArcAngle");
            if (g == null) return;
            Gr r = NewGr(g, M_GRAPHIC_TYPE_ARC, new[] { x }, new[] { y });
            r.RX = rx; r.RY = ry; r.SA = sa; r.EA = ea; r.Ang = angle;
            Put(dst, r, "MgraArcAngle");
        }

        public static void MgraText(MIL_ID gc, MIL_ID dst, double x, double y, string text)
        {
            GraCtx g = Ctx(gc, "MgraText");
            if (g == null) return;
            Gr r = NewGr(g, Gr.TEXT, new[] { x }, new[] { y });
            r.Text = text ?? "";
            Put(dst, r, "MgraText");
        }

        public static void MgraClear(MIL_ID gc, MIL_ID dst)
        {
            object o = Find(dst.V);
            if (o is GraList) { GraList l = (GraList)o; lock (l) { l.G.Clear(); l.Drag = null; } Changed(l); }
            else if (o is Buf)
            {
                GraCtx g = Ctx(gc, "MgraClear");
                Buf b = (Buf)o;
                double[] c = Rgb(g == null ? 0 : g.Bg, b), row = new double[b.SX];
                for (int k = 0; k < b.NB; k++) { for (int i = 0; i < row.Length; i++) row[i] = c[k]; for (int y = 0; y < b.SY; y++) b.RowW(k, y, 0, b.SX, row, 0, true); }
                b.Mod();
            }
            else Err("MgraClear", "Invalid destination identifier.");
        }

        // ---- list access ----
        static Gr At(GraList l, long which, out int idx)
        {
            idx = -1;
            if (which >= M_GRAPHIC_INDEX(0) && which < M_GRAPHIC_INDEX(0) + 0x1000000) idx = (int)(which - M_GRAPHIC_INDEX(0));
            else if (which >= M_GRAPHIC_LABEL(0) && which < M_GRAPHIC_LABEL(0) + 0x1000000) idx = l.G.FindIndex(g => g.Label == which - M_GRAPHIC_LABEL(0));
            return idx >= 0 && idx < l.G.Count ? l.G[idx] : null;
        }

        public static void MgraInquireList(MIL_ID id, long which, long sub, long key, ref double v) { v = InqList(id, which, sub, key); }
        public static void MgraInquireList(MIL_ID id, long which, long sub, long key, ref MIL_INT v) { v = (long)InqList(id, which, sub, key); }

        static double InqList(MIL_ID id, long which, long sub, long key)
        {
            GraList l = Get<GraList>(id, "MgraInquireList");
            if (l == null) return 0;
            lock (l)
            {
                if (which == M_LIST)
                {
                    if (key == M_NUMBER_OF_GRAPHICS) return l.G.Count;
                    if (key == M_INTERACTIVE_STATE) return l.State;
                    return l.C(key, 0);
                }
                int idx;
                Gr g = At(l, which, out idx);
                if (key == M_INDEX_VALUE) return g == null ? -1 : idx;
                if (g == null) { Err("MgraInquireList", "Invalid graphic index or label."); return 0; }
                int p = sub == M_DEFAULT ? 0 : (int)Math.Max(0, Math.Min(g.X.Length - 1, sub));
                switch (key)
                {
                    case M_GRAPHIC_TYPE: return g.Type;
                    case M_POSITION_X: return g.X[p];
                    case M_POSITION_Y: return g.Y[p];
                    case M_RECTANGLE_WIDTH: return g.W;
                    case M_RECTANGLE_HEIGHT: return g.H;
                    case M_ANGLE: return g.Type == M_GRAPHIC_TYPE_LINE ? Math.Atan2(g.Y[0] - g.Y[g.Y.Length - 1], g.X[g.X.Length - 1] - g.X[0]) * 180 / Math.PI : g.Ang;
                    case M_RADIUS_X: return g.RX;
                    case M_RADIUS_Y: return g.RY;
                    case M_START_ANGLE: return g.SA;
                    case M_END_ANGLE: return g.EA;
                    case M_NUMBER_OF_VERTICES: return g.X.Length;
                    case M_GRAPHIC_SELECTED: return g.Sel ? M_TRUE : M_FALSE;
                    case M_COLOR: return g.Color;
                }
                double v;
                return g.F.TryGetValue(key, out v) ? v : 0;
            }
        }

        public static void MgraControlList(MIL_ID id, long which, long sub, long key, double v)
        {
            GraList l = Get<GraList>(id);
            if (l == null) return;
            List<Gr> sel = new List<Gr>();
            bool selChanged = false;
            lock (l)
            {
                if (which == M_LIST) { l.Ctl[key] = v; }
                else
                {
                    int idx;
                    List<Gr> gs = which == M_ALL ? new List<Gr>(l.G) : new List<Gr>();
                    Gr one = which == M_ALL ? null : At(l, which, out idx);
                    if (one != null) gs.Add(one);
                    else if (which != M_ALL) { Err("MgraControlList", "Invalid graphic index or label."); return; }
                    foreach (Gr g in gs)
                    {
                        int p = sub == M_DEFAULT ? -1 : (int)Math.Max(0, Math.Min(g.X.Length - 1, sub));
                        switch (key)
                        {
                            case M_COLOR: g.Color = (long)v; break;
                            case M_DELETE: l.G.Remove(g); if (l.Drag == g) l.Drag = null; break;
                            case M_GRAPHIC_SELECTED:
                                bool s = v != M_FALSE && v != M_DISABLE;
                                if (s != g.Sel) { selChanged = true; if (s && l.C(M_MULTIPLE_SELECTION, M_DISABLE) != M_ENABLE) foreach (Gr o in l.G) o.Sel = false; g.Sel = s; if (s) sel.Add(g); }
                                break;
                            case M_POSITION_X: if (p < 0) g.Move(v - g.X[0], 0); else g.X[p] = v; break;
                            case M_POSITION_Y: if (p < 0) g.Move(0, v - g.Y[0]); else g.Y[p] = v; break;
                            case M_RECTANGLE_WIDTH: g.W = v; break;
                            case M_RECTANGLE_HEIGHT: g.H = v; break;
                            case M_ANGLE: g.Ang = v; break;
                            case M_RADIUS_X: g.RX = v; break;
                            case M_RADIUS_Y: g.RY = v; break;
                            default: g.F[key] = v; break;
                        }
                    }
                }
            }
            Changed(l);
            if (selChanged) SelEvt(l, sel.Count > 0 ? sel[sel.Count - 1] : null);
        }

        public static void MgraCopy(MIL_ID src, MIL_ID dst, long op, long insert, long n, object srcIdx, object dstIdx, long flag)
        {
            GraList s = Get<GraList>(src);
            object o = Find(dst.V);
            if (s == null) return;
            if (!(o is GraList) && !(o is Buf)) { Err("MgraCopy", "Invalid destination identifier."); return; }
            bool move = (op & M_MOVE) != 0;
            List<Gr> gs = new List<Gr>();
            int at0 = insert >= M_GRAPHIC_INDEX(0) && insert < M_GRAPHIC_INDEX(0) + 0x1000000 ? (int)(insert - M_GRAPHIC_INDEX(0)) : -1;
            Gr anchor = null;
            lock (s)
            {
                if (o == s && at0 >= 0 && at0 < s.G.Count) anchor = s.G[at0];
                Array a = srcIdx as Array;
                if (a != null)
                    for (int i = 0; i < a.Length && (n == M_ALL || i < n); i++)
                    {
                        int k = (int)Convert.ToInt64(a.GetValue(i) is MIL_INT ? (long)(MIL_INT)a.GetValue(i) : a.GetValue(i));
                        if (k >= 0 && k < s.G.Count) gs.Add(s.G[k]);
                    }
                else gs.AddRange(n == M_ALL ? s.G : s.G.GetRange(0, (int)Math.Max(0, Math.Min(n, s.G.Count))));
                if (move) foreach (Gr g in gs) s.G.Remove(g);
                else gs = gs.ConvertAll(g => g.Clone());
            }
            if (o is Buf) { Burn((Buf)o, gs); if (move) Changed(s); return; }
            GraList d = (GraList)o;
            lock (d)
            {
                // Within a list the graphics go before the graphic that was at index n before the
                // move; from another list they go before graphic n, and at the end for index 0 (the
                // program appends whole lists and pastes that way) or past the end.
                int at = d == s ? (anchor == null ? d.G.Count : gs.Contains(anchor) ? at0 : d.G.IndexOf(anchor)) : at0 > 0 ? at0 : d.G.Count;
                at = Math.Max(0, Math.Min(d.G.Count, at));
                foreach (Gr g in gs) { if (!move || d != s) { g.Label = d.NextLabel++; g.Sel = false; } }
                d.G.InsertRange(at, gs);
            }
            Changed(d);
            if (d != s) Changed(s);
        }

        // ---- rendering ----
        internal static Color ToColor(long c)
        {
            if ((c & 0x7F000000) == 0x40000000) return System.Drawing.Color.FromArgb((int)(c & 255), (int)((c >> 8) & 255), (int)((c >> 16) & 255));
            int v = (int)Math.Max(0, Math.Min(255, c));
            return System.Drawing.Color.FromArgb(v, v, v);
        }

        static readonly Font SmallFont = new Font(FontFamily.GenericSansSerif, 10f, GraphicsUnit.Pixel);

        internal static void DrawGr(Graphics g, Gr r, Func<double, double, PointF> map, double zoom, Color c, bool region)
        {
            using (Pen p = new Pen(c, 1))
            using (SolidBrush br = new SolidBrush(c))
            {
                if (r.Type == Gr.TEXT)
                {
                    if (region) return;
                    PointF q = map(r.X[0], r.Y[0]);
                    SizeF sz = g.MeasureString(r.Text, SmallFont);
                    if (r.Bottom) q.Y -= sz.Height;
                    if (r.BgMode == M_OPAQUE) using (SolidBrush bb = new SolidBrush(ToColor(r.Bg))) g.FillRectangle(bb, q.X, q.Y, sz.Width, sz.Height);
                    g.DrawString(r.Text, SmallFont, br, q);
                    return;
                }
                List<PointD> pd = r.Pts();
                PointF[] pts = pd.ConvertAll(q => map(q.X, q.Y)).ToArray();
                if (r.Type == M_GRAPHIC_TYPE_DOT || pts.Length == 1)
                {
                    float s = (float)Math.Max(1, region || r.Disp ? 1 : zoom);
                    g.FillRectangle(br, pts[0].X - s / 2, pts[0].Y - s / 2, s, s);
                    return;
                }
                if (r.Closed && (r.Fill || region) && pts.Length > 2) g.FillPolygon(br, pts);
                if (r.Closed && pts.Length > 2) g.DrawPolygon(p, pts); else g.DrawLines(p, pts);
            }
        }

        // Draws graphics into a mask the size of an image; pixel centres sit on integer coordinates.
        static Bitmap Mask(List<Gr> gs, int w, int h, bool region)
        {
            Bitmap bm = new Bitmap(w, h, PixelFormat.Format32bppArgb);
            using (Graphics g = Graphics.FromImage(bm))
            {
                g.Clear(System.Drawing.Color.FromArgb(0, 0, 0, 0));
                g.SmoothingMode = SmoothingMode.None; g.PixelOffsetMode = PixelOffsetMode.Half;
                g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;
                foreach (Gr r in gs) DrawGr(g, r, (x, y) => new PointF((float)(x + 0.5), (float)(y + 0.5)), 1, System.Drawing.Color.White, region);
            }
            return bm;
        }

        // A region holds the pixels of each outline, drawn from vertex to vertex, and the pixels
        // whose centres lie inside each closed shape; pixel centres sit on integer coordinates.
        internal static bool[] Rasterize(GraList l, int w, int h)
        {
            List<Gr> gs;
            lock (l) gs = new List<Gr>(l.G);
            bool[] m = new bool[w * h];
            Action<double, double> set = (x, y) =>
            {
                int ix = (int)Math.Floor(x + 0.5), iy = (int)Math.Floor(y + 0.5);
                if (ix >= 0 && iy >= 0 && ix < w && iy < h) m[iy * w + ix] = true;
            };
            foreach (Gr g in gs)
            {
                if (g.Type == Gr.TEXT) continue;
                List<PointD> p = g.Pts();
                bool closed = g.Closed && p.Count > 2;
                set(p[0].X, p[0].Y);
                for (int i = 0; i < (closed ? p.Count : p.Count - 1); i++)
                {
                    PointD a = p[i], b = p[(i + 1) % p.Count];
                    int n = Math.Max(1, (int)Math.Ceiling(Math.Max(Math.Abs(b.X - a.X), Math.Abs(b.Y - a.Y))));
                    for (int t = 1; t <= n; t++) set(a.X + (b.X - a.X) * t / n, a.Y + (b.Y - a.Y) * t / n);
                }
                if (!closed) continue;
                double y0 = double.MaxValue, y1 = double.MinValue;
                foreach (PointD q in p) { y0 = Math.Min(y0, q.Y); y1 = Math.Max(y1, q.Y); }
                for (int y = Math.Max(0, (int)Math.Ceiling(y0)); y <= Math.Min(h - 1, (int)Math.Floor(y1)); y++)
                {
                    List<double> xs = new List<double>();
                    for (int i = 0, j = p.Count - 1; i < p.Count; j = i++)
                        if ((p[i].Y > y) != (p[j].Y > y)) xs.Add((p[j].X - p[i].X) * (y - p[i].Y) / (p[j].Y - p[i].Y) + p[i].X);
                    xs.Sort();
                    for (int k = 0; k + 1 < xs.Count; k += 2)
                        for (int x = Math.Max(0, (int)Math.Ceiling(xs[k])); x <= Math.Min(w - 1, (int)Math.Floor(xs[k + 1])); x++) m[y * w + x] = true;
                }
            }
            return m;
        }

        static unsafe void Burn(Buf b, List<Gr> gs)
        {
            double[] row = new double[b.SX];
            foreach (Gr g in gs)
                using (Bitmap bm = Mask(new List<Gr> { g }, b.SX, b.SY, false))
                {
                    double[] col = Rgb(g.Color, b);
                    BitmapData bd = bm.LockBits(new Rectangle(0, 0, b.SX, b.SY), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
                    for (int k = 0; k < b.NB; k++)
                        for (int y = 0; y < b.SY; y++)
                        {
                            byte* r = (byte*)bd.Scan0 + y * bd.Stride;
                            bool any = false;
                            for (int x = 0; x < b.SX && !any; x++) any = r[4 * x + 3] > 127;
                            if (!any) continue;
                            b.RowR(k, y, 0, b.SX, row, 0);
                            for (int x = 0; x < b.SX; x++) if (r[4 * x + 3] > 127) row[x] = col[k];
                            b.RowW(k, y, 0, b.SX, row, 0, true);
                        }
                    bm.UnlockBits(bd);
                }
            b.Mod();
        }

        // ---- hooks and events ----
        public static void MgraHookFunction(MIL_ID id, long type, MIL_GRA_HOOK_FUNCTION_PTR fn, IntPtr user)
        {
            GraList l = Get<GraList>(id);
            if (l == null) return;
            // M_UNHOOK is not handled here: every call adds one more hook. MIL removes the
            // matching hook when M_UNHOOK is added to the type.
            long t = type & ~M_NO_INVALIDATION;
            lock (l) l.Hooks.Add(new GraHook { Type = t, Fn = fn, User = user });
        }

        public static void MgraGetHookInfo(MIL_ID evt, long key, ref MIL_INT v) { v = (long)HookInfo(evt, key); }

        static double HookInfo(MIL_ID evt, long key)
        {
            GraEvt e = Get<GraEvt>(evt, "MgraGetHookInfo");
            if (e == null) return 0;
            switch (key)
            {
                case M_INTERACTIVE_STATE: return e.State;
                case M_PREVIOUS_STATE: return e.Prev;
                case M_INTERACTIVE_MODIFICATION_TYPE: return e.Type;
                case M_MODIFIED_INFO: return e.Label;
                case M_MODIFIED_GRAPHIC_INDEX: return e.Index;
            }
            Err("MgraGetHookInfo", "Information type not supported.");
            return 0;
        }

        static void Fire(GraList l, bool selection, GraEvt e)
        {
            List<GraHook> hs;
            lock (l) hs = l.Hooks.FindAll(h => (h.Type == M_GRAPHIC_SELECTION_MODIFIED) == selection);
            if (hs.Count == 0) return;
            MIL_ID id = Add(e);
            try { foreach (GraHook h in hs) h.Fn(h.Type, id, h.User); }
            finally { Remove(id); }
        }

        static void SelEvt(GraList l, Gr g)
        {
            Fire(l, true, new GraEvt { State = M_IDLE, Prev = M_IDLE, Type = 1753, Label = g == null ? M_GRAPHIC_LIST_INDEX_EVT : g.Label, Index = g == null ? -1 : l.G.IndexOf(g) });
        }

        static void ModEvt(GraList l, long prev, long type, Gr g)
        {
            Fire(l, false, new GraEvt { State = M_IDLE, Prev = prev, Type = type, Label = g == null ? 0 : g.Label, Index = g == null ? -1 : l.G.IndexOf(g) });
        }

        // ---- interactive drawing: the next mouse action on a display showing the list creates the graphic ----
        public static void MgraInteractive(MIL_ID gc, MIL_ID list, long type, long sub, long flag)
        {
            GraList l = Get<GraList>(list);
            if (l == null) return;
            if (type == M_CANCEL)
            {
                bool was;
                lock (l) { was = l.Pend != 0 || l.Draft != null; l.Pend = 0; l.Draft = null; }
                Changed(l);
                if (was) ModEvt(l, M_INTERACTIVE_MODE_BAND, M_GRAPHIC_END, null);
                return;
            }
            GraCtx g = Ctx(gc, "MgraInteractive");
            if (g == null) return;
            lock (l) { l.Pend = type; l.PendSub = sub; l.PendCtx = g.Clone(); l.Draft = null; }
        }

        // Mouse handling for a display whose associated list is interactive. Coordinates are image pixels;
        // tol is the selection radius in image pixels. Returns true when the display must repaint.
        internal static bool GraMouse(GraList l, int kind, double x, double y, double tol)
        {
            Gr done = null, drag = null, sel = null;
            bool selEvent = false, finish = false, redraw = false;
            long prev = 0, mod = 0;
            lock (l)
            {
                long t = l.Pend;
                bool poly = t == M_GRAPHIC_TYPE_POLYLINE || t == M_GRAPHIC_TYPE_POLYGON;
                if (kind == 0 && t != 0)                       // button down while drawing
                {
                    if (l.Draft == null)
                    {
                        l.Draft = NewGr(l.PendCtx, t, new[] { x, x }, new[] { y, y });
                        l.Draft.Fill = t == M_GRAPHIC_TYPE_ARC && l.PendSub == M_FILLED;
                        l.DX0 = x; l.DY0 = y;
                    }
                    else if (poly) { l.Draft.X = Append(l.Draft.X, x); l.Draft.Y = Append(l.Draft.Y, y); }
                    redraw = true;
                }
                else if (kind == 1 && l.Draft != null)         // move while drawing
                {
                    int n = l.Draft.X.Length - 1;
                    l.Draft.X[n] = x; l.Draft.Y[n] = y;
                    redraw = true;
                }
                else if ((kind == 2 && l.Draft != null && !poly) || (kind == 3 && l.Draft != null && poly)) finish = true;
                else if (kind == 0 && t == 0)                  // button down: select, then move or resize
                {
                    Gr hit = null; int handle = -1;
                    for (int i = l.G.Count - 1; i >= 0 && hit == null; i--)
                    {
                        Gr g = l.G[i];
                        if (g.Disp || g.Type == Gr.TEXT || !g.On(M_INTERACTIVE_SELECT) || !g.On(M_EDITABLE)) continue;
                        List<PointD> p = g.Pts();
                        if (g.Type != M_GRAPHIC_TYPE_ARC) for (int k = 0; k < p.Count && handle < 0; k++) if (Dist(p[k].X, p[k].Y, x, y) <= tol) handle = k;
                        if (handle >= 0 || Near(p, g.Closed, x, y, tol) || (g.Closed && Inside(p, x, y))) hit = g;
                    }
                    if (hit != null)
                    {
                        if (!hit.Sel) { foreach (Gr g in l.G) g.Sel = false; hit.Sel = true; selEvent = true; sel = hit; }
                        bool resize = handle >= 0 && hit.Type != M_GRAPHIC_TYPE_DOT && hit.On(M_INTERACTIVE_RESIZE);
                        if (resize || hit.On(M_INTERACTIVE_MOVE)) { l.Drag = hit; l.DragOrig = hit.Clone(); l.DragHandle = resize ? handle : -1; l.DX0 = x; l.DY0 = y; l.Moved = false; }
                    }
                    else if (l.G.Exists(g => g.Sel)) { foreach (Gr g in l.G) g.Sel = false; selEvent = true; }
                    redraw = true;
                }
                else if (kind == 1 && l.Drag != null)
                {
                    Gr g = l.Drag, o = l.DragOrig;
                    double dx = x - l.DX0, dy = y - l.DY0;
                    if (Math.Abs(dx) + Math.Abs(dy) > 0) l.Moved = true;
                    g.X = (double[])o.X.Clone(); g.Y = (double[])o.Y.Clone(); g.W = o.W; g.H = o.H;
                    if (l.DragHandle < 0) g.Move(dx, dy);
                    else if (g.Type == M_GRAPHIC_TYPE_RECT)
                    {
                        List<PointD> p = o.Pts();
                        PointD fixd = p[(l.DragHandle + 2) % 4], cur = new PointD(p[l.DragHandle].X + dx, p[l.DragHandle].Y + dy);
                        double c = Math.Cos(g.Ang * Math.PI / 180), s = Math.Sin(g.Ang * Math.PI / 180), ux = cur.X - fixd.X, uy = cur.Y - fixd.Y;
                        g.X[0] = (fixd.X + cur.X) / 2; g.Y[0] = (fixd.Y + cur.Y) / 2;
                        g.W = Math.Abs(ux * c - uy * s); g.H = Math.Abs(ux * s + uy * c);
                    }
                    else { g.X[l.DragHandle] += dx; g.Y[l.DragHandle] += dy; }
                    redraw = true;
                }
                else if (kind == 2 && l.Drag != null)
                {
                    if (l.Moved) { drag = l.Drag; prev = mod = l.DragHandle < 0 ? M_MOVE_GRAPHIC : M_RESIZE_GRAPHIC; }
                    l.Drag = null; redraw = true;
                }
                if (finish)
                {
                    Gr d = l.Draft;
                    if (poly)
                    {
                        // the last point follows the mouse; a double click repeats the last vertex
                        int n = d.X.Length - 1;
                        while (n > 1 && d.X[n - 1] == d.X[n - 2] && d.Y[n - 1] == d.Y[n - 2]) n--;
                        Array.Resize(ref d.X, n); Array.Resize(ref d.Y, n);
                    }
                    if (t == M_GRAPHIC_TYPE_DOT) { d.X = new[] { d.X[0] }; d.Y = new[] { d.Y[0] }; }
                    else if (t == M_GRAPHIC_TYPE_RECT || t == M_GRAPHIC_TYPE_ARC)
                    {
                        double x0 = l.DX0, y0 = l.DY0;
                        d.X = new[] { (x0 + x) / 2 }; d.Y = new[] { (y0 + y) / 2 };
                        d.W = Math.Abs(x - x0); d.H = Math.Abs(y - y0); d.RX = d.W / 2; d.RY = d.H / 2;
                    }
                    l.Draft = null; l.Pend = 0;
                    if (!poly || d.X.Length >= (t == M_GRAPHIC_TYPE_POLYGON ? 3 : 2)) { d.Label = l.NextLabel++; l.G.Add(d); done = d; }
                    redraw = true;
                }
            }
            if (redraw) Changed(l);
            if (selEvent) SelEvt(l, sel);
            if (finish) ModEvt(l, M_INTERACTIVE_MODE_BAND, M_GRAPHIC_END, done);
            if (drag != null) ModEvt(l, prev, mod, drag);
            return redraw;
        }

        static double[] Append(double[] a, double v) { double[] b = new double[a.Length + 1]; a.CopyTo(b, 0); b[a.Length] = v; return b; }

        static double Dist(double x1, double y1, double x2, double y2) { return Math.Sqrt((x1 - x2) * (x1 - x2) + (y1 - y2) * (y1 - y2)); }

        static bool Near(List<PointD> p, bool closed, double x, double y, double tol)
        {
            if (p.Count == 1) return Dist(p[0].X, p[0].Y, x, y) <= tol;
            for (int i = 0; i < p.Count - (closed ? 0 : 1); i++)
            {
                PointD a = p[i], b = p[(i + 1) % p.Count];
                double dx = b.X - a.X, dy = b.Y - a.Y, l2 = dx * dx + dy * dy;
                double t = l2 == 0 ? 0 : Math.Max(0, Math.Min(1, ((x - a.X) * dx + (y - a.Y) * dy) / l2));
                if (Dist(a.X + t * dx, a.Y + t * dy, x, y) <= tol) return true;
            }
            return false;
        }

        static bool Inside(List<PointD> p, double x, double y)
        {
            bool c = false;
            for (int i = 0, j = p.Count - 1; i < p.Count; j = i++)
                if ((p[i].Y > y) != (p[j].Y > y) && x < (p[j].X - p[i].X) * (y - p[i].Y) / (p[j].Y - p[i].Y) + p[i].X) c = !c;
            return c;
        }

        /// <summary>
        /// This stub always reports an error and draws nothing. MIL draws the occurrences found in
        /// a pattern-matching result.
        /// </summary>
        public static void MpatDraw(MIL_ID gc, MIL_ID res, MIL_ID dst, long op, long which, long flag)
        {
            // No pattern-matching context or result can be allocated through this library, so no id is a result.
            Err("MpatDraw", "Invalid pattern matching result identifier.");
        }
    }
}
