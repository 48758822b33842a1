// Stand-in for the Matrox Imaging Library (MIL), which no registry serves: digitizers. Frame grabbers
// and cameras are devices, so a digitizer here is a plain stand-in: MdigProcess runs a thread that
// fills the grab buffers in turn with a synthetic frame of the configured size and depth (a moving
// gradient and warm spot plus noise, different every frame) and calls the processing hook for each.
// GenICam cameras get a small feature table that the feature calls read and write.
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace Matrox.MatroxImagingLibrary
{
    internal class Feat
    {
        public double V, Min, Max = 1e9;
        public string S;
        public string[] E;
        public Feat Clone() { return (Feat)MemberwiseClone(); }
    }

    internal class Dig
    {
        public bool Geni;
        public int SX = 640, SY = 480, DataBits = 16;
        public readonly Dictionary<long, double> C = new Dictionary<long, double>();
        public Dictionary<string, Feat> F = new Dictionary<string, Feat>();
        public Dictionary<string, Feat> Saved;
        public Thread T;
        public volatile bool Run;
        public long Frame;
        public readonly Random Rnd = new Random();
    }

    internal class DigEvt { public MIL_ID Buf; }

    public static partial class MIL
    {
        const long FEAT_PRESENT = 0xD0000, FEAT_ACCESS = 0x70000, FEAT_VALUE = 0xFA0000, FEAT_MIN = 0xFD0000, FEAT_MAX = 0xFE0000,
            FEAT_INC = 0xFF0000, FEAT_ENUM = 1L << 57, FEAT_ENUM_COUNT = 0x10000;

        static void Def(Dig d, string name, double v, double min = 0, double max = 1e9, string s = null, params string[] e)
        { d.F[name] = new Feat { V = v, Min = min, Max = max, S = s, E = e.Length > 0 ? e : null }; }

        public static MIL_ID MdigAlloc(MIL_ID sys, long dev, string format, long flag, ref MIL_ID id)
        {
            id = M_NULL;
            Sys s = Get<Sys>(sys);
            if (s == null) return id;
            if (s.Type == M_SYSTEM_HOST_TYPE || (dev != M_DEFAULT && dev != 0)) { Err("MdigAlloc", "Digitizer " + dev + " not present on this system."); return id; }
            Dig d = new Dig { Geni = s.Type == M_SYSTEM_USB3_VISION_TYPE || s.Type == M_SYSTEM_GIGE_VISION_TYPE };
            if (d.Geni)
            {
                Def(d, "Width", 1280, 64, 1280); Def(d, "Height", 960, 64, 960); Def(d, "OffsetX", 0, 0, 0); Def(d, "OffsetY", 0, 0, 0);
                Def(d, "PixelFormat", 0, 0, 0, "RGB8", "Mono8", "Mono16", "RGB8");
                Def(d, "Gain", 0, 0, 24); Def(d, "GainAuto", 0, 0, 0, "Off", "Off", "Once", "Continuous");
                Def(d, "GainSelector", 0, 0, 0, "All", "All", "AnalogAll");
                Def(d, "ExposureTime", 10000, 10, 1e6); Def(d, "ExposureAuto", 0, 0, 0, "Off", "Off", "Once", "Continuous");
                Def(d, "ExposureMode", 0, 0, 0, "Timed", "Timed");
                Def(d, "AcquisitionMode", 0, 0, 0, "Continuous", "Continuous", "SingleFrame");
                Def(d, "AcquisitionFrameRate", 15, 1, 60); Def(d, "AcquisitionFrameRateEnabled", 1, 0, 1);
                Def(d, "AcquisitionFrameRateAuto", 0, 0, 0, "Off", "Off", "Continuous");
                Def(d, "BalanceWhiteAuto", 0, 0, 0, "Off", "Off", "Once", "Continuous");
                Def(d, "BalanceRatioSelector", 0, 0, 0, "Red", "Red", "Green", "Blue"); Def(d, "BalanceRatio", 1, 0.1, 8);
                Def(d, "ReverseX", 0, 0, 1); Def(d, "ReverseY", 0, 0, 1);
                Def(d, "VideoMode", 0, 0, 0, "Mode0", "Mode0");
                Def(d, "UserSetSelector", 0, 0, 0, "Default", "Default", "UserSet1");
                Def(d, "UserSetDefault", 0, 0, 0, "Default", "Default", "UserSet1");
                Def(d, "DeviceLinkThroughputLimit", 400000000, 1000000, 1000000000); Def(d, "DeviceLinkHeartbeatTimeout", 3000000, 500000, 1e9);
                Def(d, "GevSCPSPacketSize", 1500, 576, 9000); Def(d, "GevSCPD", 0, 0, 100000); Def(d, "GevStreamChannelSelector", 0, 0, 0);
                Def(d, "UserSetLoad", 0); Def(d, "UserSetSave", 0);
            }
            else
            {
                // A frame grabber takes its frame size and bit depth from the camera file name, e.g. "...-640x480-14.dcf".
                Match m = Regex.Match(format ?? "", @"(\d+)x(\d+)(?:-(\d+))?");
                if (m.Success) { d.SX = int.Parse(m.Groups[1].Value); d.SY = int.Parse(m.Groups[2].Value); if (m.Groups[3].Success) d.DataBits = int.Parse(m.Groups[3].Value); }
                d.C[2560] = M_ON;
            }
            id = Add(d);
            return id;
        }

        public static void MdigFree(MIL_ID id)
        {
            Dig d = Get<Dig>(id);
            if (d == null) return;
            Stop(d);
            Remove(id);
        }

        static int DSX(Dig d) { return d.Geni ? (int)d.F["Width"].V : (int)d.C.GetOrDefault(M_SOURCE_SIZE_X, d.SX); }
        static int DSY(Dig d) { return d.Geni ? (int)d.F["Height"].V : (int)d.C.GetOrDefault(M_SOURCE_SIZE_Y, d.SY); }
        static int DNB(Dig d) { return d.Geni && d.F["PixelFormat"].S == "RGB8" ? 3 : 1; }
        /// <summary>
        /// A frame grabber always reports 16 bits here, even when the camera file name gave another
        /// depth. Synth still uses that depth to cap the pixel values. MIL reports the depth that
        /// the camera file sets.
        /// </summary>
        static int DBits(Dig d) { return d.Geni ? (d.F["PixelFormat"].S == "Mono16" ? 16 : 8) : 16; }

        public static void MdigControl(MIL_ID id, long type, double v)
        {
            Dig d = Get<Dig>(id);
            if (d == null) return;
            if ((type == M_SOURCE_SIZE_X || type == M_SOURCE_SIZE_Y) && (v == M_DEFAULT || v <= 0)) d.C.Remove(type);
            else d.C[type] = v;
        }

        static string DigStr(Dig d, long type)
        {
            if (type == M_DIGITIZER_DLL_NAME) return d.Geni ? "GenICam camera (stand-in)" : "Frame grabber (stand-in)";
            if (type == 7711) return d.Geni ? "Stand-in GenICam camera, " + DSX(d) + "x" + DSY(d) : "";
            return null;
        }

        static long DigInq(MIL_ID id, long type)
        {
            Dig d = Get<Dig>(id, "MdigInquire");
            if (d == null) return 0;
            if ((type & M_STRING_SIZE) == M_STRING_SIZE) { string s = DigStr(d, type & ~M_STRING_SIZE); return s == null ? 0 : s.Length + 1; }
            switch (type)
            {
                case M_SIZE_X: case M_PITCH: return DSX(d);
                case M_SIZE_Y: return DSY(d);
                case M_SIZE_BAND: return DNB(d);
                case M_SIZE_BIT: return DBits(d);
                case M_TYPE: return DBits(d) + M_UNSIGNED;
                case 6706: return 0;                         // pixel format attribute
                case 5315: return 1;                         // camera present
                case 5337: return d.Run ? 1 : 0;             // grab in progress
            }
            return (long)d.C.GetOrDefault(type, 0);
        }

        public static MIL_INT MdigInquire(MIL_ID id, long type, ref MIL_INT v) { v = DigInq(id, type); return v; }
        public static MIL_INT MdigInquire(MIL_ID id, long type, ref long v) { v = DigInq(id, type); return v; }
        public static MIL_INT MdigInquire(MIL_ID id, long type, MIL_INT userVar) { return DigInq(id, type); }
        public static MIL_INT MdigInquire(MIL_ID id, long type, IntPtr userVar) { return DigInq(id, type); }

        public static MIL_INT MdigInquire(MIL_ID id, long type, StringBuilder sb)
        {
            Dig d = Get<Dig>(id);
            string s = d == null ? null : DigStr(d, type);
            if (s == null) { if (d != null) Err("MdigInquire", "Inquire type not supported."); return 0; }
            if (sb != null) { sb.Clear(); sb.Append(s); }
            return s.Length;
        }

        // ---- GenICam features ----
        static object FeatGet(MIL_ID id, long op, string name, out bool ok)
        {
            ok = false;
            Dig d = Get<Dig>(id, "MdigInquireFeature");
            if (d == null) return null;
            Feat f;
            d.F.TryGetValue(name ?? "", out f);
            if (op == FEAT_PRESENT) { ok = true; return f != null ? 1L : 0L; }
            if (f == null) { Err("MdigInquireFeature", "Feature " + name + " not present."); return null; }
            ok = true;
            if ((op & FEAT_ENUM) != 0)
            {
                long b = op & 0xFF0000, i = op & 0xFFFF;
                int n = f.E == null ? 0 : f.E.Length;
                if (b == FEAT_ENUM_COUNT) return (long)n;
                if (i >= n) { ok = false; Err("MdigInquireFeature", "Enumeration entry out of range."); return null; }
                if (b == FEAT_ACCESS) return 15L;
                if ((op & M_STRING_SIZE) == M_STRING_SIZE) return (long)f.E[i].Length + 1;
                return f.E[i];
            }
            switch (op)
            {
                case FEAT_ACCESS: return 15L;
                case FEAT_MIN: return f.Min;
                case FEAT_MAX: return f.Max;
                case FEAT_INC: return 1.0;                            // every feature steps by 1
                case FEAT_VALUE: return f.E != null ? (object)f.S : f.V;
            }
            ok = false;
            Err("MdigInquireFeature", "Operation not supported.");
            return null;
        }

        static double Num(object o) { return o is string ? 0 : Convert.ToDouble(o); }

        public static void MdigInquireFeature(MIL_ID id, long op, string name, long type, ref MIL_INT v) { bool ok; object o = FeatGet(id, op, name, out ok); if (ok) v = (long)Num(o); }
        public static void MdigInquireFeature(MIL_ID id, long op, string name, long type, ref long v) { bool ok; object o = FeatGet(id, op, name, out ok); if (ok) v = (long)Num(o); }
        public static void MdigInquireFeature(MIL_ID id, long op, string name, long type, ref double v) { bool ok; object o = FeatGet(id, op, name, out ok); if (ok) v = Num(o); }
        public static void MdigInquireFeature(MIL_ID id, long op, string name, long type, ref bool v) { bool ok; object o = FeatGet(id, op, name, out ok); if (ok) v = Num(o) != 0; }

        public static void MdigInquireFeature(MIL_ID id, long op, string name, long type, StringBuilder sb)
        {
            bool ok;
            object o = FeatGet(id, op, name, out ok);
            if (ok && sb != null) { sb.Clear(); sb.Append(o is double ? ((double)o).ToString(System.Globalization.CultureInfo.InvariantCulture) : o.ToString()); }
        }

        static void FeatSet(MIL_ID id, long op, string name, object v)
        {
            Dig d = Get<Dig>(id, "MdigControlFeature");
            if (d == null) return;
            Feat f;
            if (!d.F.TryGetValue(name ?? "", out f)) { Err("MdigControlFeature", "Feature " + name + " not present."); return; }
            if (op == FEAT_MIN || op == FEAT_MAX) { f.V = op == FEAT_MIN ? f.Min : f.Max; return; }
            if (op == M_FEATURE_EXECUTE)
            {
                if (name == "UserSetSave") { d.Saved = new Dictionary<string, Feat>(); foreach (var kv in d.F) d.Saved[kv.Key] = kv.Value.Clone(); }
                else if (name == "UserSetLoad" && d.Saved != null) foreach (var kv in d.Saved) d.F[kv.Key] = kv.Value.Clone();
                return;
            }
            if (f.E != null)
            {
                string s = v is string ? (string)v : f.E[(int)Math.Max(0, Math.Min(f.E.Length - 1, Num(v)))];
                if (Array.IndexOf(f.E, s) < 0) { Err("MdigControlFeature", s + " is not a value of " + name + "."); return; }
                f.S = s;
            }
            else
            {
                double x = v is string ? double.Parse((string)v, System.Globalization.CultureInfo.InvariantCulture) : Num(v);
                if (x < f.Min || x > f.Max) { Err("MdigControlFeature", "Value out of range for " + name + "."); return; }
                f.V = x;
            }
        }

        public static void MdigControlFeature(MIL_ID id, long op, string name, long type, ref bool v) { FeatSet(id, op, name, v ? 1.0 : 0.0); }
        public static void MdigControlFeature(MIL_ID id, long op, string name, long type, ref double v) { FeatSet(id, op, name, v); }
        public static void MdigControlFeature(MIL_ID id, long op, string name, long type, ref long v) { FeatSet(id, op, name, (double)v); }
        public static void MdigControlFeature(MIL_ID id, long op, string name, long type, string v) { FeatSet(id, op, name, v); }
        /// <summary>
        /// The pointer is ignored here, and the feature is set as if 0 were passed, so an
        /// enumeration takes its first entry. MIL instead reads the value that the pointer points
        /// to.
        /// </summary>
        public static void MdigControlFeature(MIL_ID id, long op, string name, long type, IntPtr v) { FeatSet(id, op, name, 0.0); }
        public static void MdigControlFeature(MIL_ID id, long op, string name, long type, long v) { FeatSet(id, op, name, (double)v); }

        // ---- acquisition ----
        public static void MdigProcess(MIL_ID id, MIL_ID[] bufs, long n, long op, long mode, MIL_DIG_HOOK_FUNCTION_PTR hook, IntPtr user)
        {
            Dig d = Get<Dig>(id);
            if (d == null) return;
            if (op == M_STOP) { Stop(d); return; }
            // Only M_START and M_STOP are handled in this stub. Any other operation, such as
            // M_SEQUENCE, only reports an error, whereas MIL carries it out.
            if (op != M_START || bufs == null || n <= 0) { Err("MdigProcess", "Invalid operation or buffer list."); return; }
            Stop(d);
            MIL_ID[] list = new MIL_ID[Math.Min(n, bufs.Length)];
            Array.Copy(bufs, list, list.Length);
            d.Run = true;
            d.T = new Thread(() => Grab(d, list, hook, user)) { IsBackground = true, Name = "MIL digitizer stand-in" };
            d.T.Start();
        }

        static void Stop(Dig d)
        {
            d.Run = false;
            Thread t = d.T;
            if (t != null && t != Thread.CurrentThread) t.Join(2000);
            d.T = null;
        }

        static void Grab(Dig d, MIL_ID[] bufs, MIL_DIG_HOOK_FUNCTION_PTR hook, IntPtr user)
        {
            int i = 0;
            while (d.Run)
            {
                DateTime t0 = DateTime.UtcNow;
                MIL_ID id = bufs[i++ % bufs.Length];
                Buf b = Find(id.V) as Buf;
                if (b != null)
                {
                    lock (b) if (!b.Freed) Synth(d, b);
                    b.Mod();
                    MIL_ID e = Add(new DigEvt { Buf = id });
                    try { if (hook != null) hook(M_MODIFIED_BUFFER, e, user); }
                    catch (Exception) { }
                    finally { Remove(e); }
                }
                // A frame grabber always runs at a fixed 15 frames per second here. A GenICam
                // camera follows its AcquisitionFrameRate feature, never going below 1.
                double fps = d.Geni ? Math.Max(1, d.F["AcquisitionFrameRate"].V) : 15;
                int wait = (int)(1000 / fps - (DateTime.UtcNow - t0).TotalMilliseconds);
                if (wait > 0) Thread.Sleep(wait);
            }
        }

        // One frame: a gradient that drifts sideways, a warm spot circling the centre, and noise.
        static unsafe void Synth(Dig d, Buf b)
        {
            long f = d.Frame++;
            double full = d.Geni ? b.Max : Math.Pow(2, Math.Min(d.DataBits, b.Bits)) - 1;
            double bx = b.SX / 2.0 + b.SX / 4.0 * Math.Cos(f * 0.05), by = b.SY / 2.0 + b.SY / 4.0 * Math.Sin(f * 0.05), r2 = Math.Pow(Math.Min(b.SX, b.SY) / 10.0, 2);
            double[] row = new double[b.SX], ex = new double[b.SX], nz = new double[4099];
            for (int x = 0; x < b.SX; x++) ex[x] = Math.Exp(-(x - bx) * (x - bx) / r2);
            for (int i = 0; i < nz.Length; i++) nz[i] = (d.Rnd.NextDouble() - 0.5) * full * 0.01;
            for (int k = 0; k < b.NB; k++)
                for (int y = 0; y < b.SY; y++)
                {
                    double ey = 0.4 * Math.Exp(-(y - by) * (y - by) / r2), gy = 0.3 + (double)y / b.SY * 0.1;
                    int gx = (int)((f * 2 + k * b.SX / 3) % b.SX), n = (y * 577 + k * 1031) % nz.Length;
                    for (int x = 0; x < b.SX; x++)
                    {
                        row[x] = full * (gy + gx * 0.3 / b.SX + ey * ex[x]) + nz[n];
                        if (++gx == b.SX) gx = 0;
                        if (++n == nz.Length) n = 0;
                    }
                    b.RowW(k, y, 0, b.SX, row, 0, true);
                }
        }

        /// <summary>
        /// The type is ignored: every inquiry gets the id of the grabbed buffer. MIL also answers
        /// other types, such as M_MODIFIED_BUFFER + M_BUFFER_INDEX.
        /// </summary>
        public static void MdigGetHookInfo(MIL_ID evt, long type, ref MIL_ID v)
        {
            DigEvt e = Get<DigEvt>(evt);
            v = e == null ? new MIL_ID(M_NULL) : e.Buf;
        }
    }
}
