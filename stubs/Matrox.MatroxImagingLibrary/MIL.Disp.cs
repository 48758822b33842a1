// Stand-in for the Matrox Imaging Library (MIL), which no registry serves: displays. A display paints
// its selected buffer into the WinForms control whose handle it was given (through the LUT, zoomed,
// panned and centred on request), then its overlay buffer and its associated graphic list, and it
// turns mouse actions on that control into interactive graphic editing.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace Matrox.MatroxImagingLibrary
{
    internal class Disp
    {
        public Control Ctl;
        public Buf Img, Lut, Ovr;
        public MIL_ID ImgId, OvrId;
        public GraList List;
        public double Zoom = 1, PanX, PanY;
        public bool Pending;
        public readonly Dictionary<long, double> C = new Dictionary<long, double>();
        public bool On(long k, bool def) { double v; return C.TryGetValue(k, out v) ? v != MIL.M_DISABLE : def; }
        public PaintEventHandler Paint;
        public MouseEventHandler Down, Move, Up;
        public EventHandler Dbl, Size;
        public double OffX, OffY;
    }

    public static partial class MIL
    {
        static readonly List<Disp> Disps = new List<Disp>();

        public static MIL_ID MdispAlloc(MIL_ID sys, long num, string format, long init, ref MIL_ID id)
        {
            Disp d = new Disp();
            lock (Disps) Disps.Add(d);
            id = Add(d);
            return id;
        }

        public static void MdispFree(MIL_ID id)
        {
            Disp d = Get<Disp>(id);
            if (d == null) return;
            Detach(d);
            lock (Disps) Disps.Remove(d);
            if (d.Ovr != null) MbufFree(d.OvrId);
            Remove(id);
        }

        static void Detach(Disp d)
        {
            Control c = d.Ctl;
            if (c == null) return;
            c.Paint -= d.Paint; c.MouseDown -= d.Down; c.MouseMove -= d.Move; c.MouseUp -= d.Up; c.DoubleClick -= d.Dbl; c.Resize -= d.Size;
            d.Ctl = null;
            Inv(c);
        }

        static void Inv(Control c) { try { if (c.IsHandleCreated && !c.IsDisposed) c.BeginInvoke((Action)c.Invalidate); } catch (Exception) { } }

        static void Inv(Disp d, bool force = false)
        {
            Control c = d.Ctl;
            if (c == null || d.Pending || (!force && !d.On(M_UPDATE, true))) return;
            d.Pending = true;
            try { if (c.IsHandleCreated && !c.IsDisposed) c.BeginInvoke((Action)(() => { d.Pending = false; c.Invalidate(); })); else d.Pending = false; }
            catch (Exception) { d.Pending = false; }
        }

        internal static void BufModified(Buf b)
        {
            Buf r = b.Root;
            lock (Disps)
                foreach (Disp d in Disps)
                    if ((d.Img != null && d.Img.Root == r) || (d.Lut != null && d.Lut.Root == r) || d.Ovr == b) Inv(d);
        }

        static void Changed(GraList l)
        {
            lock (Disps) foreach (Disp d in Disps) if (d.List == l && d.On(M_UPDATE_GRAPHIC_LIST, true)) Inv(d);
        }

        static void DispForget(object o)
        {
            lock (Disps)
                foreach (Disp d in Disps)
                {
                    if (d.Img == o) { d.Img = null; d.ImgId = M_NULL; Inv(d); }
                    if (d.Lut == o) d.Lut = null;
                    if (d.List == o) { d.List = null; Inv(d); }
                }
        }

        public static void MdispSelectWindow(MIL_ID id, MIL_ID buf, MIL_WINDOW_HANDLE wnd)
        {
            Disp d = Get<Disp>(id);
            if (d == null) return;
            if (buf.V == M_NULL) { d.Img = null; d.ImgId = M_NULL; Detach(d); return; }
            Buf b = B(buf, "MdispSelectWindow");
            if (b == null) return;
            // Control.FromHandle gives null for any handle that is not a WinForms control of this
            // process, so such a window only gets an error here. MIL can display into any window
            // handle.
            Control c = wnd.H == IntPtr.Zero ? d.Ctl : Control.FromHandle(wnd.H);
            if (c == null) { Err("MdispSelectWindow", "Invalid window handle."); return; }
            if (c != d.Ctl)
            {
                Detach(d);
                d.Ctl = c;
                d.Paint = (s, e) => { try { Render(d, e.Graphics); } catch (Exception x) { Err("MdispSelectWindow", x.Message); } };
                d.Down = (s, e) => Mouse(d, e.Button == MouseButtons.Right ? 3 : e.Button == MouseButtons.Left ? 0 : -1, e.X, e.Y);
                d.Move = (s, e) => Mouse(d, 1, e.X, e.Y);
                d.Up = (s, e) => Mouse(d, e.Button == MouseButtons.Left ? 2 : -1, e.X, e.Y);
                d.Dbl = (s, e) => { Point p = c.PointToClient(Cursor.Position); Mouse(d, 3, p.X, p.Y); };
                d.Size = (s, e) => Inv(d, true);
                c.Paint += d.Paint; c.MouseDown += d.Down; c.MouseMove += d.Move; c.MouseUp += d.Up; c.DoubleClick += d.Dbl; c.Resize += d.Size;
            }
            d.Img = b; d.ImgId = buf;
            if (d.Ovr != null && (d.Ovr.SX != b.SX || d.Ovr.SY != b.SY)) { MbufFree(d.OvrId); d.Ovr = null; }
            Inv(d, true);
        }

        static void Overlay(Disp d)
        {
            if (d.Ovr != null || d.Img == null) return;
            MIL_ID o = M_NULL;
            MbufAllocColor(M_DEFAULT, 3, d.Img.SX, d.Img.SY, 8, M_IMAGE + M_DISP, ref o);
            d.Ovr = B(o, "MdispInquire"); d.OvrId = o;
            ClearOverlay(d);
        }

        static void ClearOverlay(Disp d)
        {
            if (d.Ovr == null) return;
            double[] c = Rgb(d.C.GetOrDefault(M_TRANSPARENT_COLOR, M_COLOR_BLACK), null), row = new double[d.Ovr.SX];
            for (int k = 0; k < 3; k++) { for (int i = 0; i < row.Length; i++) row[i] = c[k]; for (int y = 0; y < d.Ovr.SY; y++) d.Ovr.RowW(k, y, 0, row.Length, row, 0, true); }
            d.Ovr.Mod();
        }

        public static void MdispControl(MIL_ID id, long type, MIL_INT v)
        {
            Disp d = Get<Disp>(id);
            if (d == null) return;
            if (type == M_ASSOCIATED_GRAPHIC_LIST_ID) { d.List = v.V == M_NULL ? null : Find(v.V) as GraList; Inv(d); return; }
            if (type == M_OVERLAY_CLEAR) { ClearOverlay(d); return; }
            d.C[type] = v.V;
            if (type == M_OVERLAY && v.V == M_ENABLE) Overlay(d);
            Inv(d, true);
        }

        public static void MdispInquire(MIL_ID id, long type, ref double v) { v = DispInq(id, type); }
        public static void MdispInquire(MIL_ID id, long type, ref MIL_ID v) { v = (long)DispInq(id, type); }

        static double DispInq(MIL_ID id, long type)
        {
            Disp d = Get<Disp>(id, "MdispInquire");
            if (d == null) return 0;
            switch (type)
            {
                case M_SELECTED: return d.ImgId.V;
                case M_OVERLAY_ID: Overlay(d); return d.OvrId.V;
                case M_PAN_X: return d.PanX;
                case M_PAN_Y: return d.PanY;
                case M_ZOOM_FACTOR_X: case M_ZOOM_FACTOR_Y: return d.Zoom;
            }
            return d.C.GetOrDefault(type, 0);
        }

        public static void MdispLut(MIL_ID id, MIL_ID lut)
        {
            Disp d = Get<Disp>(id);
            if (d == null) return;
            d.Lut = lut.V == M_DEFAULT || lut.V == M_NULL ? null : B(lut, "MdispLut");
            Inv(d, true);
        }

        public static void MdispPan(MIL_ID id, double x, double y) { Disp d = Get<Disp>(id); if (d != null) { d.PanX = x; d.PanY = y; Inv(d); } }

        public static void MdispZoom(MIL_ID id, double zx, double zy) { Disp d = Get<Disp>(id); if (d != null && zx > 0) { d.Zoom = zx; Inv(d); } }

        // ---- painting ----
        static unsafe void Render(Disp d, Graphics g)
        {
            Control c = d.Ctl;
            if (c == null) return;
            int w = Math.Max(1, c.ClientSize.Width), h = Math.Max(1, c.ClientSize.Height);
            Color bg = ToColor((long)d.C.GetOrDefault(M_BACKGROUND_COLOR, M_COLOR_BLACK));
            Buf img = d.Img;
            double z = d.Zoom;
            d.OffX = d.OffY = 0;
            if (img != null && d.On(M_CENTER_DISPLAY, false))
            {
                d.OffX = Math.Max(0, (w - img.SX * z) / 2); d.OffY = Math.Max(0, (h - img.SY * z) / 2);
            }
            using (Bitmap bm = new Bitmap(w, h, PixelFormat.Format32bppRgb))
            {
                BitmapData bd = bm.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.WriteOnly, PixelFormat.Format32bppRgb);
                int bgc = bg.ToArgb();
                if (img != null)
                    lock (img)
                        if (!img.Freed) Fill(d, img, bd, w, h, bgc);
                for (int y = 0; img == null && y < h; y++) { int* r = (int*)((byte*)bd.Scan0 + y * bd.Stride); for (int x = 0; x < w; x++) r[x] = bgc; }
                bm.UnlockBits(bd);
                g.DrawImageUnscaled(bm, 0, 0);
            }
            GraList l = d.List;
            if (l == null) return;
            g.PixelOffsetMode = PixelOffsetMode.Half;
            double px = d.PanX, py = d.PanY, ox = d.OffX, oy = d.OffY;
            Func<double, double, PointF> map = (x, y) => new PointF((float)((x + 0.5 - px) * z + ox), (float)((y + 0.5 - py) * z + oy));
            Func<double, double, PointF> ident = (x, y) => new PointF((float)x, (float)y);
            lock (l)
            {
                Color selC = ToColor((long)l.C(M_SELECTED_COLOR, M_COLOR_RED));
                foreach (Gr r in l.G)
                {
                    DrawGr(g, r, r.Disp ? ident : map, z, r.Sel ? selC : ToColor(r.Color), false);
                    if (r.Sel && r.Type != M_GRAPHIC_TYPE_ARC)
                        using (SolidBrush hb = new SolidBrush(selC))
                            foreach (PointD p in r.Pts()) { PointF q = map(p.X, p.Y); g.FillRectangle(hb, q.X - 2, q.Y - 2, 5, 5); }
                }
                if (l.Draft != null)
                {
                    Gr dr = l.Draft.Clone();
                    if (dr.Type == M_GRAPHIC_TYPE_RECT || dr.Type == M_GRAPHIC_TYPE_ARC)
                    {
                        double x1 = dr.X[1], y1 = dr.Y[1];
                        dr.X = new[] { (l.DX0 + x1) / 2 }; dr.Y = new[] { (l.DY0 + y1) / 2 };
                        dr.W = Math.Abs(x1 - l.DX0); dr.H = Math.Abs(y1 - l.DY0); dr.RX = dr.W / 2; dr.RY = dr.H / 2;
                    }
                    else if (dr.Type == M_GRAPHIC_TYPE_DOT) { dr.X = new[] { dr.X[0] }; dr.Y = new[] { dr.Y[0] }; }
                    DrawGr(g, dr, map, z, ToColor((long)l.C(M_EDITION_COLOR, dr.Color)), false);
                }
            }
        }

        static unsafe void Fill(Disp d, Buf img, BitmapData bd, int w, int h, int bgc)
        {
            double z = d.Zoom;
            int[] xi = new int[w];
            for (int x = 0; x < w; x++) { double ix = Math.Floor((x + 0.5 - d.OffX) / z + d.PanX); xi[x] = ix >= 0 && ix < img.SX ? (int)ix : -1; }
            Buf lut = d.Lut, ovr = d.On(M_OVERLAY, false) && d.On(M_OVERLAY_SHOW, true) ? d.Ovr : null;
            double[][] lt = null;
            if (lut != null && !lut.Freed) { lt = new double[3][]; for (int k = 0; k < 3; k++) lt[k] = lut.Read(Math.Min(k, lut.NB - 1)); }
            int tc = 0;
            if (ovr != null) { double[] t = Rgb(d.C.GetOrDefault(M_TRANSPARENT_COLOR, M_COLOR_BLACK), null); tc = ((int)t[0] << 16) | ((int)t[1] << 8) | (int)t[2]; }
            double sc = img.Flt ? 1 : img.Bits == 1 ? 255 : img.Bits > 8 ? 255.0 / img.Max : 1;
            double[][] row = new double[3][], orow = new double[3][];
            for (int k = 0; k < 3; k++) { row[k] = new double[img.SX]; orow[k] = new double[img.SX]; }
            int lastY = -1;
            for (int y = 0; y < h; y++)
            {
                int* r = (int*)((byte*)bd.Scan0 + y * bd.Stride);
                double iy = Math.Floor((y + 0.5 - d.OffY) / z + d.PanY);
                if (iy < 0 || iy >= img.SY) { for (int x = 0; x < w; x++) r[x] = bgc; continue; }
                int sy = (int)iy;
                if (sy != lastY)
                {
                    for (int k = 0; k < Math.Min(3, img.NB); k++) img.RowR(k, sy, 0, img.SX, row[k], 0);
                    if (ovr != null && !ovr.Freed && sy < ovr.SY) for (int k = 0; k < 3; k++) ovr.RowR(k, sy, 0, Math.Min(img.SX, ovr.SX), orow[k], 0);
                    lastY = sy;
                }
                for (int x = 0; x < w; x++)
                {
                    int sx = xi[x];
                    if (sx < 0) { r[x] = bgc; continue; }
                    int cr, cg, cb;
                    if (img.NB >= 3) { cr = Cl(row[0][sx] * sc); cg = Cl(row[1][sx] * sc); cb = Cl(row[2][sx] * sc); }
                    else if (lt != null)
                    {
                        int i = (int)Math.Max(0, Math.Min(lt[0].Length - 1, row[0][sx]));
                        cr = Cl(lt[0][i]); cg = Cl(lt[1][i]); cb = Cl(lt[2][i]);
                    }
                    else cr = cg = cb = Cl(row[0][sx] * sc);
                    if (ovr != null && sx < ovr.SX && sy < ovr.SY)
                    {
                        int oc = (Cl(orow[0][sx]) << 16) | (Cl(orow[1][sx]) << 8) | Cl(orow[2][sx]);
                        if (oc != tc) { cr = oc >> 16; cg = (oc >> 8) & 255; cb = oc & 255; }
                    }
                    r[x] = (cr << 16) | (cg << 8) | cb;
                }
            }
        }

        static int Cl(double v) { return v <= 0 ? 0 : v >= 255 ? 255 : (int)v; }

        static void Mouse(Disp d, int kind, int ex, int ey)
        {
            GraList l = d.List;
            if (kind < 0 || l == null || !d.On(M_GRAPHIC_LIST_INTERACTIVE, false)) return;
            try
            {
                double z = d.Zoom <= 0 ? 1 : d.Zoom;
                GraMouse(l, kind, (ex + 0.5 - d.OffX) / z + d.PanX - 0.5, (ey + 0.5 - d.OffY) / z + d.PanY - 0.5, l.C(M_SELECTION_RADIUS, 5) / z);
            }
            catch (Exception e) { Err("MdispSelectWindow", e.Message); }
        }
    }
}
