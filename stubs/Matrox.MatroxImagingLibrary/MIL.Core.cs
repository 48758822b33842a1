// Stand-in for the Matrox Imaging Library (MIL), which no registry serves. It keeps the calls the
// program makes (application, system, buffers, image processing, blobs, graphics, display and a
// simulated digitizer) and does the work itself in managed code: buffers live in unmanaged memory,
// the display paints into the WinForms control whose handle is selected, and the frame grabbers and
// cameras are plain stand-ins that deliver synthetic frames through the same hooks.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;

namespace Matrox.MatroxImagingLibrary
{
    public struct MIL_INT
    {
        internal long V;
        internal MIL_INT(long v) { V = v; }
        public static implicit operator MIL_INT(long v) { return new MIL_INT(v); }
        public static implicit operator long(MIL_INT v) { return v.V; }
        public static explicit operator IntPtr(MIL_INT v) { return (IntPtr)v.V; }
        public static unsafe explicit operator byte*(MIL_INT v) { return (byte*)v.V; }
        public override string ToString() { return V.ToString(); }
    }

    public struct MIL_ID
    {
        internal long V;
        internal MIL_ID(long v) { V = v; }
        public static implicit operator MIL_ID(long v) { return new MIL_ID(v); }
        public static implicit operator MIL_INT(MIL_ID v) { return new MIL_INT(v.V); }
        public static bool operator ==(MIL_ID a, MIL_ID b) { return a.V == b.V; }
        public static bool operator !=(MIL_ID a, MIL_ID b) { return a.V != b.V; }
        public override bool Equals(object o) { return o is MIL_ID && ((MIL_ID)o).V == V; }
        public override int GetHashCode() { return V.GetHashCode(); }
    }

    public struct MIL_WINDOW_HANDLE
    {
        internal IntPtr H;
        public static readonly MIL_WINDOW_HANDLE Zero = new MIL_WINDOW_HANDLE();
        public static implicit operator MIL_WINDOW_HANDLE(IntPtr h) { return new MIL_WINDOW_HANDLE { H = h }; }
    }

    public delegate MIL_INT MIL_APP_HOOK_FUNCTION_PTR(MIL_INT HookType, MIL_ID EventId, IntPtr UserDataPtr);
    public delegate MIL_INT MIL_SYS_HOOK_FUNCTION_PTR(MIL_INT HookType, MIL_ID EventId, IntPtr UserDataPtr);
    public delegate MIL_INT MIL_DIG_HOOK_FUNCTION_PTR(MIL_INT HookType, MIL_ID EventId, IntPtr UserDataPtr);
    public delegate MIL_INT MIL_GRA_HOOK_FUNCTION_PTR(MIL_INT HookType, MIL_ID EventId, IntPtr UserDataPtr);

    public static partial class MIL
    {
        static readonly object Lk = new object();
        static readonly Dictionary<long, object> Objs = new Dictionary<long, object>();
        static long nextId = 0x1000;

        internal static MIL_ID Add(object o) { lock (Lk) { long id = ++nextId; Objs[id] = o; return id; } }
        internal static void Remove(MIL_ID id) { lock (Lk) Objs.Remove(id.V); }
        internal static object Find(long id) { lock (Lk) { object o; return Objs.TryGetValue(id, out o) ? o : null; } }

        internal static T Get<T>(MIL_ID id, [CallerMemberName] string fn = "") where T : class
        {
            T o = Find(id.V) as T;
            if (o == null) Err(fn, id.V == M_NULL ? "Null identifier." : "Invalid identifier " + id.V + ".");
            return o;
        }

        // ---- errors: recorded per thread and handed to the application's error hook ----
        [ThreadStatic] static long errCode;
        [ThreadStatic] static string errFct, errMsg;
        static MIL_APP_HOOK_FUNCTION_PTR errHook;
        static IntPtr errHookData;

        internal static void Err(string fn, string msg)
        {
            // Error codes here come from hashing the function name and message into the range 1 to
            // 9000, not from MIL's fixed error codes, so only whether a code is zero can be relied
            // on.
            errCode = 1 + (Math.Abs((fn + msg).GetHashCode()) % 9000); errFct = fn; errMsg = msg;
            MIL_APP_HOOK_FUNCTION_PTR h = errHook;
            if (h != null) h(M_ERROR_CURRENT, app, errHookData);
        }

        // ---- application ----
        static long app;
        class App { }

        public static MIL_ID MappAlloc(long init, long flag, ref MIL_ID id) { id = Add(new App()); app = id.V; return id; }
        public static void MappFree(MIL_ID id) { if (Get<App>(id) != null) { Remove(id); app = 0; errHook = null; } }
        /// <summary>
        /// The type and value are ignored and no setting changes, unlike MIL, where MappControl
        /// changes application settings such as how errors are reported; only the identifier is
        /// checked.
        /// </summary>
        public static void MappControl(MIL_ID id, long type, long value) { Get<App>(id); }
        public static void MappControlMp(MIL_ID id, long type, long target, long value, long ptr) { Get<App>(id); }

        /// <summary>
        /// The hook type is ignored, so whatever function is registered becomes the error hook,
        /// unlike MIL, which tells hook types apart.
        /// </summary>
        public static void MappHookFunction(MIL_ID id, long type, MIL_APP_HOOK_FUNCTION_PTR fn, long userData)
        {
            if (Get<App>(id) == null) return;
            errHook = fn; errHookData = (IntPtr)userData;
        }

        public static MIL_INT MappGetError(MIL_ID id, long type, StringBuilder text)
        {
            long code = errCode;
            string s = "";
            if ((type & ~M_MESSAGE) == M_CURRENT) s = errMsg;
            else if ((type & ~M_MESSAGE) == M_CURRENT_FCT) s = errFct;
            else code = 0;
            if (text != null) { text.Clear(); text.Append(s ?? ""); }
            return code;
        }

        public static MIL_INT MappGetError(MIL_ID id, long type, ref MIL_INT value)
        {
            value = type == M_CURRENT_SUB_NB ? 0 : errCode;
            return value;
        }

        public static MIL_INT MappInquireMp(MIL_ID id, long type, long target, long index, ref MIL_INT value)
        {
            int n = Environment.ProcessorCount;
            value = type == 1592 || type == 1601 ? n : type == 1589 ? 1 : type == 15128 || type == 1591 ? M_DISABLE : 0;
            return value;
        }

        public static MIL_INT MappInquireMp(MIL_ID id, long type, long target, long index, ulong[] masks)
        {
            for (int i = 0; masks != null && i < masks.Length; i++) masks[i] = i < 64 ? 1UL << i : 0;
            return masks == null ? 0 : masks.Length;
        }

        // ---- systems ----
        class Sys { public string Name; public long Type; }

        public static MIL_ID MsysAlloc(long num, string name, long dev, long flag, ref MIL_ID id)
        {
            string n = (name ?? "").ToUpperInvariant();
            long t = n.Contains("USB3") ? M_SYSTEM_USB3_VISION_TYPE : n.Contains("GIGE") ? M_SYSTEM_GIGE_VISION_TYPE
                : n.Contains("HOST") || n == "M_DEFAULT" ? M_SYSTEM_HOST_TYPE : 10;
            id = Add(new Sys { Name = n, Type = t });
            return id;
        }

        public static void MsysFree(MIL_ID id) { if (Get<Sys>(id) != null) Remove(id); }

        public static MIL_INT MsysInquire(MIL_ID id, long type, ref MIL_INT value) { value = MsysInquire(id, type, 0L); return value; }

        public static MIL_INT MsysInquire(MIL_ID id, long type, long userVar)
        {
            Sys s = Get<Sys>(id);
            if (s == null) return 0;
            bool grabber = s.Type == 10;
            switch (type)
            {
                case M_SYSTEM_TYPE: return s.Type;
                case M_DIGITIZER_NUM: return s.Type == M_SYSTEM_HOST_TYPE ? 0 : 1;
                case 2004: return grabber ? 1 : 0;                                   // boards present
                case 2014: return grabber ? (s.Name.Contains("RADIENT") ? 10 : 120) : 0; // board type
            }
            return 0;
        }

        // No camera is plugged in or removed here, so the camera-present hook is never called.
        public static void MsysHookFunction(MIL_ID id, long type, MIL_SYS_HOOK_FUNCTION_PTR fn, long userData) { Get<Sys>(id); }
    }
}
