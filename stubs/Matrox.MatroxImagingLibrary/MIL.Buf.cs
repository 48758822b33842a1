// Stand-in for the Matrox Imaging Library (MIL), which no registry serves: buffers. Pixels live in
// unmanaged memory (planar bands, one element per pixel; 1-bit buffers use one byte per pixel), so
// the host address the program reads stays valid until the buffer is freed.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Compression;
using System.Runtime.InteropServices;

namespace Matrox.MatroxImagingLibrary
{
    internal unsafe class Buf
    {
        public int SX, SY, NB, Bits, K; // K: 0 u8/u1, 1 s8, 2 u16, 3 s16, 4 u32, 5 s32, 6 f32
        public bool Sgn, Flt, Freed;
        public long Attr, Pitch, BandStride;
        public int Esz;
        public IntPtr P, Owned;
        public Buf Parent;
        public bool[] Rgn;
        public readonly Dictionary<long, double> Ctl = new Dictionary<long, double>();
        public Cal Cal;

        public Buf(int nb, int sx, int sy, long type, long attr)
        {
            Bits = (int)(type & 0xFF); if (Bits == 0) Bits = 8;
            Flt = (type & MIL.M_FLOAT) == MIL.M_FLOAT; Sgn = Flt || (type & MIL.M_SIGNED) != 0;
            if (Flt) Bits = 32;
            Esz = Bits <= 8 ? 1 : Bits <= 16 ? 2 : 4;
            K = Flt ? 6 : (Esz == 1 ? 0 : Esz == 2 ? 2 : 4) + (Sgn ? 1 : 0);
            NB = Math.Max(1, nb); SX = Math.Max(1, sx); SY = Math.Max(1, sy); Attr = attr;
            Pitch = SX; BandStride = (long)SX * SY;
            long bytes = BandStride * NB * Esz;
            Owned = P = Marshal.AllocHGlobal((IntPtr)bytes);
            byte* q = (byte*)P; for (long i = 0; i < bytes; i++) q[i] = 0;
        }

        public Buf(Buf parent, int band)
        {
            Parent = parent; SX = parent.SX; SY = parent.SY; NB = 1; Bits = parent.Bits; K = parent.K; Sgn = parent.Sgn;
            Flt = parent.Flt; Esz = parent.Esz; Attr = parent.Attr; Pitch = parent.Pitch; BandStride = parent.BandStride;
            P = (IntPtr)((byte*)parent.P + band * parent.BandStride * Esz);
        }

        public Buf Root { get { return Parent == null ? this : Parent.Root; } }
        public long Type { get { return (Flt ? MIL.M_FLOAT : Sgn ? MIL.M_SIGNED : 0) + Bits; } }
        public double Max { get { return Bits == 1 ? 1 : Flt ? float.MaxValue : Sgn ? Math.Pow(2, Bits - 1) - 1 : Math.Pow(2, Bits) - 1; } }
        public double Min { get { return Bits == 1 ? 0 : Flt ? float.MinValue : Sgn ? -Math.Pow(2, Bits - 1) : 0; } }
        byte* Row(int b, int y) { return (byte*)P + (b * BandStride + y * Pitch) * Esz; }

        public void RowR(int b, int y, int x0, int n, double[] o, int off)
        {
            byte* r = Row(b, y) + x0 * Esz;
            switch (K)
            {
                case 0: if (Bits == 1) for (int i = 0; i < n; i++) o[off + i] = r[i] != 0 ? 1 : 0; else for (int i = 0; i < n; i++) o[off + i] = r[i]; break;
                case 1: for (int i = 0; i < n; i++) o[off + i] = ((sbyte*)r)[i]; break;
                case 2: for (int i = 0; i < n; i++) o[off + i] = ((ushort*)r)[i]; break;
                case 3: for (int i = 0; i < n; i++) o[off + i] = ((short*)r)[i]; break;
                case 4: for (int i = 0; i < n; i++) o[off + i] = ((uint*)r)[i]; break;
                case 5: for (int i = 0; i < n; i++) o[off + i] = ((int*)r)[i]; break;
                default: for (int i = 0; i < n; i++) o[off + i] = ((float*)r)[i]; break;
            }
        }

        public void RowW(int b, int y, int x0, int n, double[] s, int off, bool sat)
        {
            byte* r = Row(b, y) + x0 * Esz;
            bool[] rg = Rgn;
            double lo = Min, hi = Max;
            if (Bits == 1) sat = true;
            for (int i = 0; i < n; i++)
            {
                if (rg != null && !rg[(y * SX) + x0 + i]) continue;
                double v = s[off + i];
                if (K == 6) { ((float*)r)[i] = (float)v; continue; }
                if (double.IsNaN(v)) v = 0;
                if (Bits == 1) { r[i] = (byte)(v != 0 ? 1 : 0); continue; }
                long q;
                if (sat) q = v <= lo ? (long)lo : v >= hi ? (long)hi : (long)v;
                else q = v >= 9.2e18 ? long.MaxValue : v <= -9.2e18 ? long.MinValue : (long)v;
                switch (K)
                {
                    case 0: r[i] = (byte)q; break;
                    case 1: ((sbyte*)r)[i] = (sbyte)q; break;
                    case 2: ((ushort*)r)[i] = (ushort)q; break;
                    case 3: ((short*)r)[i] = (short)q; break;
                    case 4: ((uint*)r)[i] = (uint)q; break;
                    default: ((int*)r)[i] = (int)q; break;
                }
            }
        }

        public double[] Read(int b)
        {
            double[] d = new double[SX * SY];
            for (int y = 0; y < SY; y++) RowR(b, y, 0, SX, d, y * SX);
            return d;
        }

        public void Write(int b, double[] d, bool sat)
        {
            for (int y = 0; y < SY; y++) RowW(b, y, 0, SX, d, y * SX, sat);
        }

        // Plane of another size: pixels outside the source read as 0.
        public double[] ReadAs(int b, int sx, int sy)
        {
            if (sx == SX && sy == SY) return Read(b);
            double[] d = new double[sx * sy];
            int w = Math.Min(sx, SX);
            for (int y = 0; y < Math.Min(sy, SY); y++) RowR(b, y, 0, w, d, y * sx);
            return d;
        }

        public double Px(int b, int x, int y) { double[] t = new double[1]; RowR(b, y, x, 1, t, 0); return t[0]; }

        public void Mod() { MIL.BufModified(this); }
    }

    public static unsafe partial class MIL
    {
        internal static Buf B(MIL_ID id, string fn) { return Get<Buf>(id, fn); }

        static Buf Reg(Buf b, ref MIL_ID id) { id = Add(b); return b; }

        public static MIL_ID MbufAlloc1d(MIL_ID sys, long sx, long type, long attr, ref MIL_ID id)
        { Reg(new Buf(1, (int)sx, 1, type, attr), ref id); return id; }

        public static MIL_ID MbufAlloc2d(MIL_ID sys, long sx, long sy, long type, long attr, ref MIL_ID id)
        { Reg(new Buf(1, (int)sx, (int)sy, type, attr), ref id); return id; }

        public static MIL_ID MbufAllocColor(MIL_ID sys, long nb, long sx, long sy, long type, long attr, ref MIL_ID id)
        { Reg(new Buf((int)nb, (int)sx, (int)sy, type, attr), ref id); return id; }

        static int BandIndex(long band) { return band == M_RED ? 0 : band == M_GREEN ? 1 : band == M_BLUE ? 2 : (int)band; }

        public static MIL_ID MbufChildColor(MIL_ID parent, long band, ref MIL_ID id)
        {
            Buf p = B(parent, "MbufChildColor");
            int b = BandIndex(band);
            if (p == null || b < 0 || b >= p.NB) { if (p != null) Err("MbufChildColor", "Invalid band."); id = M_NULL; return id; }
            Reg(new Buf(p, b), ref id); return id;
        }

        public static MIL_ID MbufClone(MIL_ID src, MIL_ID sys, long sx, long sy, long type, long attr, long flag, ref MIL_ID id)
        {
            Buf s = B(src, "MbufClone");
            if (s == null) { id = M_NULL; return id; }
            Buf c = new Buf(s.NB, sx == M_DEFAULT ? s.SX : (int)sx, sy == M_DEFAULT ? s.SY : (int)sy,
                type == M_DEFAULT ? s.Type : type, attr == M_DEFAULT ? s.Attr : attr);
            if ((flag & M_COPY_SOURCE_DATA) != 0 && flag != M_DEFAULT) Copy(s, c);
            Reg(c, ref id); return id;
        }

        public static void MbufFree(MIL_ID id)
        {
            Buf b = B(id, "MbufFree");
            if (b == null) return;
            Remove(id);
            lock (b) { b.Freed = true; if (b.Owned != IntPtr.Zero) { Marshal.FreeHGlobal(b.Owned); b.Owned = b.P = IntPtr.Zero; } }
            DispForget(b);
        }

        public static void MbufClear(MIL_ID id, double v)
        {
            Buf b = B(id, "MbufClear");
            if (b == null) return;
            double[] rgb = Rgb(v, b);
            double[] row = new double[b.SX];
            for (int k = 0; k < b.NB; k++)
            {
                for (int i = 0; i < row.Length; i++) row[i] = rgb[k];
                for (int y = 0; y < b.SY; y++) b.RowW(k, y, 0, b.SX, row, 0, true);
            }
            b.Mod();
        }

        // A value with the colour flag is split into red, green and blue (scaled up for deeper buffers);
        // otherwise every band gets the value itself.
        internal static double[] Rgb(double v, Buf b)
        {
            double[] r = new double[Math.Max(3, b == null ? 3 : b.NB)];
            long c = (long)v;
            bool col = v == c && (c & 0x7F000000) == 0x40000000;
            double sc = col && b != null && b.Bits > 8 && !b.Flt ? b.Max / 255 : 1;
            for (int k = 0; k < r.Length; k++) r[k] = col ? ((c >> (8 * Math.Min(k, 2))) & 255) * sc : v;
            return r;
        }

        internal static void Copy(Buf s, Buf d)
        {
            int w = Math.Min(s.SX, d.SX), h = Math.Min(s.SY, d.SY);
            if (s.K == d.K && d.Rgn == null && s.Bits == d.Bits && s.NB == d.NB)
            {
                for (int k = 0; k < d.NB; k++)
                    for (int y = 0; y < h; y++)
                        Buffer.MemoryCopy((byte*)s.P + (k * s.BandStride + y * s.Pitch) * s.Esz,
                            (byte*)d.P + (k * d.BandStride + y * d.Pitch) * d.Esz, (long)w * d.Esz, (long)w * d.Esz);
            }
            else
            {
                double[] row = new double[w], t = new double[w];
                for (int k = 0; k < d.NB; k++)
                    for (int y = 0; y < h; y++)
                    {
                        if (s.NB >= 3 && d.NB == 1)
                        {
                            s.RowR(0, y, 0, w, row, 0); for (int i = 0; i < w; i++) row[i] *= 0.299;
                            s.RowR(1, y, 0, w, t, 0); for (int i = 0; i < w; i++) row[i] += 0.587 * t[i];
                            s.RowR(2, y, 0, w, t, 0); for (int i = 0; i < w; i++) row[i] += 0.114 * t[i];
                        }
                        else s.RowR(Math.Min(k, s.NB - 1), y, 0, w, row, 0);
                        d.RowW(k, y, 0, w, row, 0, true);
                    }
            }
            d.Mod();
        }

        public static void MbufCopy(MIL_ID src, MIL_ID dst)
        {
            Buf s = B(src, "MbufCopy"), d = B(dst, "MbufCopy");
            if (s != null && d != null) Copy(s, d);
        }

        public static void MbufCopyColor2d(MIL_ID src, MIL_ID dst, long sBand, long sx, long sy, long dBand, long dx, long dy, long w, long h)
        {
            Buf s = B(src, "MbufCopyColor2d"), d = B(dst, "MbufCopyColor2d");
            if (s == null || d == null) return;
            int x0 = (int)Math.Max(0, Math.Max(-sx, -dx)), y0 = (int)Math.Max(0, Math.Max(-sy, -dy));
            int ww = (int)Math.Min(w, Math.Min(s.SX - sx, d.SX - dx)), hh = (int)Math.Min(h, Math.Min(s.SY - sy, d.SY - dy));
            if (ww - x0 <= 0 || hh - y0 <= 0) return;
            double[] row = new double[ww - x0];
            int nb = sBand == M_ALL_BANDS ? Math.Min(s.NB, d.NB) : 1;
            double[] tmp = new double[(long)(hh - y0) * row.Length * nb];
            for (int k = 0; k < nb; k++)
                for (int y = y0; y < hh; y++)
                    s.RowR(sBand == M_ALL_BANDS ? k : BandIndex(sBand), (int)sy + y, (int)sx + x0, row.Length, tmp, ((k * (hh - y0)) + y - y0) * row.Length);
            for (int k = 0; k < nb; k++)
                for (int y = y0; y < hh; y++)
                    d.RowW(dBand == M_ALL_BANDS ? k : BandIndex(dBand), (int)dy + y, (int)dx + x0, row.Length, tmp, ((k * (hh - y0)) + y - y0) * row.Length, true);
            d.Mod();
        }

        // ---- array transfer: raw when the element size matches the pixel size, converted otherwise ----
        static void Xfer(Buf b, Array a, int x0, int y0, int w, int h, bool put, long count = -1)
        {
            if (b == null || a == null) return;
            Type et = a.GetType().GetElementType();
            int es = et == typeof(MIL_INT) || et == typeof(MIL_ID) ? 8 : Marshal.SizeOf(et);
            bool fl = et == typeof(float) || et == typeof(double);
            long n = count >= 0 ? Math.Min(count, a.Length) : a.Length;
            // A byte array is the buffer's memory as it is (e.g. 2 bytes a pixel of a 16-bit buffer).
            bool bytes = et == typeof(byte) && b.Esz > 1 && b.Bits != 1;
            if (bytes) { es = b.Esz; n = count >= 0 ? Math.Min(count, a.Length / es) : a.Length / es; }
            GCHandle gh = GCHandle.Alloc(a, GCHandleType.Pinned);
            try
            {
                byte* p = (byte*)gh.AddrOfPinnedObject();
                // An integer array holding exactly the buffer's bytes (as the files read and write
                // images: bits / 8 * width * height bytes) takes the memory as it is.
                long rb = (long)w * b.Esz;
                if (!fl && es != b.Esz && b.Bits != 1 && count < 0 && (long)a.Length * es == rb * h * b.NB)
                {
                    for (int k = 0; k < b.NB; k++)
                        for (int y = y0; y < y0 + h; y++)
                        {
                            byte* r = (byte*)b.P + (k * b.BandStride + y * b.Pitch + x0) * b.Esz, q = p + ((long)k * h + y - y0) * rb;
                            if (put) Buffer.MemoryCopy(q, r, rb, rb); else Buffer.MemoryCopy(r, q, rb, rb);
                        }
                    n = 0;
                }
                bool raw = bytes || es == b.Esz && fl == b.Flt && b.Bits != 1;
                double[] row = new double[w];
                long i = 0;
                for (int k = 0; k < b.NB && i < n; k++)
                    for (int y = y0; y < y0 + h && i < n; y++)
                    {
                        int m = (int)Math.Min(w, n - i);
                        byte* r = (byte*)b.P + (k * b.BandStride + y * b.Pitch + x0) * b.Esz;
                        if (raw)
                        {
                            if (put) { Buffer.MemoryCopy(p + i * es, r, (long)m * es, (long)m * es); }
                            else Buffer.MemoryCopy(r, p + i * es, (long)m * es, (long)m * es);
                        }
                        else if (put)
                        {
                            for (int j = 0; j < m; j++) row[j] = ArrR(p, et, i + j);
                            bool[] rg = b.Rgn; b.Rgn = null; b.RowW(k, y, x0, m, row, 0, true); b.Rgn = rg;
                        }
                        else
                        {
                            b.RowR(k, y, x0, m, row, 0);
                            for (int j = 0; j < m; j++) ArrW(p, et, i + j, row[j]);
                        }
                        i += m;
                    }
            }
            finally { gh.Free(); }
            if (put) b.Mod();
        }

        internal static double ArrR(byte* p, Type t, long i)
        {
            if (t == typeof(byte)) return p[i];
            if (t == typeof(sbyte)) return ((sbyte*)p)[i];
            if (t == typeof(ushort)) return ((ushort*)p)[i];
            if (t == typeof(short)) return ((short*)p)[i];
            if (t == typeof(uint)) return ((uint*)p)[i];
            if (t == typeof(int)) return ((int*)p)[i];
            if (t == typeof(float)) return ((float*)p)[i];
            if (t == typeof(double)) return ((double*)p)[i];
            if (t == typeof(ulong)) return ((ulong*)p)[i];
            return ((long*)p)[i];
        }

        internal static void ArrW(byte* p, Type t, long i, double v)
        {
            if (t == typeof(double)) { ((double*)p)[i] = v; return; }
            if (t == typeof(float)) { ((float*)p)[i] = (float)v; return; }
            long q = double.IsNaN(v) ? 0 : (long)Math.Max(-9.2e18, Math.Min(9.2e18, v));
            if (t == typeof(byte)) p[i] = (byte)q;
            else if (t == typeof(sbyte)) ((sbyte*)p)[i] = (sbyte)q;
            else if (t == typeof(ushort)) ((ushort*)p)[i] = (ushort)q;
            else if (t == typeof(short)) ((short*)p)[i] = (short)q;
            else if (t == typeof(uint)) ((uint*)p)[i] = (uint)q;
            else if (t == typeof(int)) ((int*)p)[i] = (int)q;
            else ((long*)p)[i] = q;
        }

        internal static void ArrSet(Array a, long i, double v)
        {
            GCHandle gh = GCHandle.Alloc(a, GCHandleType.Pinned);
            try { ArrW((byte*)gh.AddrOfPinnedObject(), a.GetType().GetElementType(), i, v); } finally { gh.Free(); }
        }

        public static void MbufGet(MIL_ID id, Array a) { Buf b = B(id, "MbufGet"); if (b != null) Xfer(b, a, 0, 0, b.SX, b.SY, false); }
        public static void MbufPut(MIL_ID id, Array a) { Buf b = B(id, "MbufPut"); if (b != null) Xfer(b, a, 0, 0, b.SX, b.SY, true); }

        public static void MbufGet2d(MIL_ID id, long x, long y, long w, long h, Array a)
        {
            Buf b = B(id, "MbufGet2d");
            if (b == null) return;
            if (x < 0 || y < 0 || x + w > b.SX || y + h > b.SY) { Err("MbufGet2d", "Region outside the buffer."); return; }
            Xfer(b, a, (int)x, (int)y, (int)w, (int)h, false);
        }

        public static void MbufPut1d(MIL_ID id, long x, long n, Array a)
        {
            Buf b = B(id, "MbufPut1d");
            if (b != null) Xfer(b, a, (int)x, 0, (int)Math.Min(n, b.SX - x), 1, true, n);
        }

        public static void MbufGetLine(MIL_ID id, long x1, long y1, long x2, long y2, long mode, ref MIL_INT n, object values)
        {
            Buf b = B(id, "MbufGetLine");
            if (b == null) return;
            List<double> v = new List<double>();
            long dx = Math.Abs(x2 - x1), dy = -Math.Abs(y2 - y1), sx = x1 < x2 ? 1 : -1, sy = y1 < y2 ? 1 : -1, e = dx + dy, x = x1, y = y1;
            while (true)
            {
                if (x >= 0 && y >= 0 && x < b.SX && y < b.SY) v.Add(b.Px(0, (int)x, (int)y));
                if (x == x2 && y == y2) break;
                long e2 = 2 * e;
                if (e2 >= dy) { e += dy; x += sx; }
                if (e2 <= dx) { e += dx; y += sy; }
            }
            n = v.Count;
            Array a = values as Array;
            if (a != null) for (int i = 0; i < v.Count && i < a.Length; i++) ArrSet(a, i, v[i]);
        }

        public static MIL_INT MbufInquire(MIL_ID id, long type, ref MIL_INT value) { value = BufInq(id, type); return value; }
        public static MIL_INT MbufInquire(MIL_ID id, long type, ref long value) { value = BufInq(id, type); return value; }

        static long BufInq(MIL_ID id, long type)
        {
            Buf b = B(id, "MbufInquire");
            if (b == null) return 0;
            switch (type)
            {
                case M_SIZE_X: return b.SX;
                case M_SIZE_Y: return b.SY;
                case M_SIZE_BAND: return b.NB;
                case M_SIZE_BIT: return b.Bits;
                case M_TYPE: return b.Flt ? M_FLOAT : b.Sgn ? M_SIGNED : M_UNSIGNED;
                case 1022: return b.Type;
                case M_PITCH: return b.Pitch;
                case M_BAND_OFFSET: return 0;
                case M_HOST_ADDRESS: return (long)b.P;
            }
            Err("MbufInquire", "Inquire type not supported.");
            return 0;
        }

        public static void MbufControl(MIL_ID id, long type, double value)
        {
            Buf b = B(id, "MbufControl");
            if (b == null) return;
            if (type == M_MODIFIED || type == M_UNLOCK || type == M_LUT_UPDATE || type == M_LUT_TRANSFER) b.Mod();
            else if (type != M_LOCK && type != M_LUT_TRANSFER_COMPLETE_WAIT) b.Ctl[type] = value;
        }

        // ---- regions: the source is a mask buffer (non-zero pixels) or a graphic list (filled shapes) ----
        public static void MbufSetRegion(MIL_ID id, MIL_ID src, long offset, long op, double flag)
        {
            Buf b = B(id, "MbufSetRegion");
            if (b == null) return;
            if (src.V == M_NULL) { b.Rgn = null; return; }
            object o = Find(src.V);
            bool[] m = new bool[b.SX * b.SY];
            Buf mb = o as Buf;
            if (mb != null)
            {
                double[] d = mb.ReadAs(0, b.SX, b.SY);
                for (int i = 0; i < m.Length; i++) m[i] = d[i] != 0;
            }
            else if (o is GraList) m = Rasterize((GraList)o, b.SX, b.SY);
            else { Err("MbufSetRegion", "Invalid region source."); return; }
            b.Rgn = m;
        }

        // ---- files ----
        public static void MbufExport(string file, long format, MIL_ID id)
        {
            Buf b = B(id, "MbufExport");
            if (b == null) return;
            try
            {
                if (b.NB == 1 && b.Bits > 8 && (format == M_PNG || file.EndsWith(".png", StringComparison.OrdinalIgnoreCase)))
                { File.WriteAllBytes(file, Png16(b)); return; }
                using (Bitmap bm = ToBitmap(b))
                {
                    ImageFormat f = format == M_BMP ? ImageFormat.Bmp : format == M_PNG ? ImageFormat.Png
                        : format == M_TIFF ? ImageFormat.Tiff : format == M_JPEG_LOSSY ? ImageFormat.Jpeg : FormatOf(file);
                    bm.Save(file, f);
                }
            }
            catch (Exception e) { Err("MbufExport", e.Message); }
        }

        static ImageFormat FormatOf(string f)
        {
            string e = Path.GetExtension(f).ToLowerInvariant();
            return e == ".bmp" ? ImageFormat.Bmp : e == ".jpg" || e == ".jpeg" ? ImageFormat.Jpeg : e == ".tif" || e == ".tiff" ? ImageFormat.Tiff : ImageFormat.Png;
        }

        public static MIL_ID MbufImport(string file, long format, long op, MIL_ID sys, ref MIL_ID id)
        {
            id = M_NULL;
            try
            {
                byte[] data = File.ReadAllBytes(file);
                Buf b = ReadPng16(data);
                if (b == null)
                    using (MemoryStream ms = new MemoryStream(data))
                    using (Bitmap src = new Bitmap(ms))
                    {
                        bool gray = src.PixelFormat == PixelFormat.Format8bppIndexed && IsGrayPalette(src.Palette);
                        b = new Buf(gray ? 1 : 3, src.Width, src.Height, 8, M_IMAGE + M_PROC);
                        using (Bitmap bm = new Bitmap(src.Width, src.Height, PixelFormat.Format32bppArgb))
                        {
                            using (Graphics g = Graphics.FromImage(bm)) g.DrawImage(src, 0, 0, src.Width, src.Height);
                            BitmapData bd = bm.LockBits(new Rectangle(0, 0, bm.Width, bm.Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
                            for (int y = 0; y < bm.Height; y++)
                            {
                                byte* r = (byte*)bd.Scan0 + y * bd.Stride;
                                for (int x = 0; x < bm.Width; x++)
                                    for (int k = 0; k < b.NB; k++) ((byte*)b.P)[k * b.BandStride + y * b.Pitch + x] = r[4 * x + 2 - k];
                            }
                            bm.UnlockBits(bd);
                        }
                    }
                Reg(b, ref id);
            }
            catch (Exception e) { Err("MbufImport", e.Message); id = M_NULL; }
            return id;
        }

        static bool IsGrayPalette(ColorPalette p)
        {
            foreach (Color c in p.Entries) if (c.R != c.G || c.G != c.B) return false;
            return true;
        }

        internal static Bitmap ToBitmap(Buf b)
        {
            Bitmap bm = new Bitmap(b.SX, b.SY, PixelFormat.Format24bppRgb);
            BitmapData bd = bm.LockBits(new Rectangle(0, 0, b.SX, b.SY), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
            double[] row = new double[b.SX];
            double sc = b.Bits == 1 ? 255 : b.Bits > 8 && !b.Flt ? 255.0 / b.Max : 1;
            for (int k = 0; k < 3; k++)
                for (int y = 0; y < b.SY; y++)
                {
                    b.RowR(Math.Min(k, b.NB - 1), y, 0, b.SX, row, 0);
                    byte* r = (byte*)bd.Scan0 + y * bd.Stride;
                    for (int x = 0; x < b.SX; x++) r[3 * x + 2 - k] = (byte)Math.Max(0, Math.Min(255, row[x] * sc));
                }
            bm.UnlockBits(bd);
            return bm;
        }

        // ---- 16-bit grey PNG (System.Drawing keeps only 8 bits per channel) ----
        static byte[] Png16(Buf b)
        {
            MemoryStream raw = new MemoryStream();
            double[] row = new double[b.SX];
            for (int y = 0; y < b.SY; y++)
            {
                raw.WriteByte(0);
                b.RowR(0, y, 0, b.SX, row, 0);
                foreach (double v in row) { int q = (int)Math.Max(0, Math.Min(65535, v)); raw.WriteByte((byte)(q >> 8)); raw.WriteByte((byte)q); }
            }
            byte[] rb = raw.ToArray();
            MemoryStream z = new MemoryStream();
            z.WriteByte(0x78); z.WriteByte(0x9C);
            using (DeflateStream ds = new DeflateStream(z, CompressionLevel.Optimal, true)) ds.Write(rb, 0, rb.Length);
            uint a = 1, c = 0;
            foreach (byte x in rb) { a = (a + x) % 65521; c = (c + a) % 65521; }
            uint ad = (c << 16) | a;
            z.WriteByte((byte)(ad >> 24)); z.WriteByte((byte)(ad >> 16)); z.WriteByte((byte)(ad >> 8)); z.WriteByte((byte)ad);
            MemoryStream o = new MemoryStream();
            o.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 }, 0, 8);
            byte[] hdr = new byte[13];
            BE(hdr, 0, (uint)b.SX); BE(hdr, 4, (uint)b.SY); hdr[8] = 16; hdr[9] = 0;
            Chunk(o, "IHDR", hdr); Chunk(o, "IDAT", z.ToArray()); Chunk(o, "IEND", new byte[0]);
            return o.ToArray();
        }

        static void BE(byte[] a, int i, uint v) { a[i] = (byte)(v >> 24); a[i + 1] = (byte)(v >> 16); a[i + 2] = (byte)(v >> 8); a[i + 3] = (byte)v; }

        static void Chunk(Stream o, string type, byte[] d)
        {
            byte[] t = System.Text.Encoding.ASCII.GetBytes(type), l = new byte[4], cr = new byte[4];
            BE(l, 0, (uint)d.Length);
            uint c = 0xFFFFFFFF;
            foreach (byte x in t) c = Crc(c, x);
            foreach (byte x in d) c = Crc(c, x);
            BE(cr, 0, ~c);
            o.Write(l, 0, 4); o.Write(t, 0, 4); o.Write(d, 0, d.Length); o.Write(cr, 0, 4);
        }

        static uint Crc(uint c, byte x) { c ^= x; for (int k = 0; k < 8; k++) c = (c & 1) != 0 ? 0xEDB88320 ^ (c >> 1) : c >> 1; return c; }

        static Buf ReadPng16(byte[] f)
        {
            if (f.Length < 33 || f[0] != 137 || f[1] != 80 || f[24] != 16 || (f[25] != 0 && f[25] != 2) || f[28] != 0) return null;
            int w = (int)RBE(f, 16), h = (int)RBE(f, 20), ch = f[25] == 0 ? 1 : 3, bpp = 2 * ch, stride = w * bpp;
            MemoryStream idat = new MemoryStream();
            for (int p = 8; p + 8 <= f.Length;)
            {
                int len = (int)RBE(f, p);
                string t = System.Text.Encoding.ASCII.GetString(f, p + 4, 4);
                if (t == "IDAT") idat.Write(f, p + 8, len);
                p += 12 + len;
            }
            byte[] z = idat.ToArray();
            MemoryStream raw = new MemoryStream();
            using (DeflateStream ds = new DeflateStream(new MemoryStream(z, 2, z.Length - 2), CompressionMode.Decompress)) ds.CopyTo(raw);
            byte[] r = raw.ToArray();
            byte[] prev = new byte[stride], cur = new byte[stride];
            Buf b = new Buf(ch, w, h, 16, M_IMAGE + M_PROC);
            for (int y = 0; y < h; y++)
            {
                int o = y * (stride + 1), ft = r[o];
                for (int i = 0; i < stride; i++)
                {
                    int a = i >= bpp ? cur[i - bpp] : 0, up = prev[i], c = i >= bpp ? prev[i - bpp] : 0, x = r[o + 1 + i];
                    int pa = Math.Abs(up - c), pb = Math.Abs(a - c), pc = Math.Abs(a + up - 2 * c);
                    cur[i] = (byte)(ft == 1 ? x + a : ft == 2 ? x + up : ft == 3 ? x + ((a + up) >> 1)
                        : ft == 4 ? x + (pa <= pb && pa <= pc ? a : pb <= pc ? up : c) : x);
                }
                for (int x = 0; x < w; x++)
                    for (int k = 0; k < ch; k++) ((ushort*)b.P)[k * b.BandStride + y * b.Pitch + x] = (ushort)((cur[x * bpp + 2 * k] << 8) | cur[x * bpp + 2 * k + 1]);
                byte[] t2 = prev; prev = cur; cur = t2;
            }
            return b;
        }

        static uint RBE(byte[] a, int i) { return ((uint)a[i] << 24) | ((uint)a[i + 1] << 16) | ((uint)a[i + 2] << 8) | a[i + 3]; }
    }
}
