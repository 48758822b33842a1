// Stand-in for the National Instruments VISA .NET library (NationalInstruments.Visa), which no registry
// serves. Instruments are devices, so the resources are the names listed in the environment variable
// VISA_RESOURCES (separated by ';', none by default), e.g. "USB0::0x05E6::0x2450::04096331::INSTR".
// Each resource is a plain source-measure instrument that keeps what is written to it (SCPI commands
// such as ":INST CH2; :VOLT 5; :OUTP ON", TSP assignments such as "smua.source.levelv = 5", TSP scripts)
// and answers queries ("...?", print, printbuffer) from that state. Its outputs drive a 1 kOhm resistor:
// a voltage source reads I = V / R, a current source V = I * R, each held to its limit; an output that
// is off reads 0 V and 0 A. A resource "USB0::0x1553::0x3500::..." is the L3 camera core (L3Camera.cs).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Ivi.Visa;

namespace NationalInstruments.Visa
{
    public sealed class ResourceManager : IDisposable
    {
        static readonly Dictionary<string, IMessageBasedRawIO> devices = new Dictionary<string, IMessageBasedRawIO>(StringComparer.OrdinalIgnoreCase);

        static IEnumerable<string> Resources =>
            (Environment.GetEnvironmentVariable("VISA_RESOURCES") ?? "").Split(';').Select(r => r.Trim()).Where(r => r.Length > 0);

        // VISA patterns: ? is any one character, * and + repeat the item before, [..] ( | ) as in regular
        // expressions, \ quotes, anything else is literal; the whole name must match, ignoring case.
        public IEnumerable<string> Find(string pattern)
        {
            var rx = new StringBuilder("^");
            for (int i = 0; i < pattern.Length; i++)
            {
                char c = pattern[i];
                if (c == '\\' && i + 1 < pattern.Length) rx.Append(Regex.Escape(pattern[++i].ToString()));
                else if (c == '?') rx.Append('.');
                else if ("*+[]()|".IndexOf(c) >= 0) rx.Append(c);
                else rx.Append(Regex.Escape(c.ToString()));
            }
            var regex = new Regex(rx.Append('$').ToString(), RegexOptions.IgnoreCase);
            return Resources.Where(r => regex.IsMatch(r)).ToList();
        }

        public IVisaSession Open(string resourceName)
        {
            var name = Resources.FirstOrDefault(r => string.Equals(r, resourceName, StringComparison.OrdinalIgnoreCase));
            if (name == null) throw new ArgumentException("VISA resource not found: " + resourceName);
            lock (devices)
            {
                if (!devices.TryGetValue(name, out var device))
                    devices[name] = device = name.StartsWith("USB0::0x1553::0x3500::", StringComparison.OrdinalIgnoreCase) ? new L3Camera() : (IMessageBasedRawIO)new Instrument(name);
                return new MessageBasedSession(device);
            }
        }

        /// <summary>
        /// Does nothing in this stub; the ResourceManager of the NI library closes its VISA session
        /// when disposed.
        /// </summary>
        public void Dispose() { }
    }

    public class MessageBasedSession : IVisaSession
    {
        internal MessageBasedSession(IMessageBasedRawIO device) { RawIO = device; }
        public IMessageBasedRawIO RawIO { get; }
        /// <summary>
        /// Does nothing in this stub, and the device keeps its state for the next Open; in the NI
        /// library disposing a session closes it.
        /// </summary>
        public void Dispose() { }
    }

    sealed class Instrument : IMessageBasedRawIO
    {
        const double LoadOhms = 1000;
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        sealed class Output { public bool On, Enabled = true, SourceCurrent; public double Volts, Amps, VoltLimit, AmpLimit; }

        readonly object sync = new object();
        readonly bool voltsFirst;
        readonly StringBuilder pending = new StringBuilder();
        readonly Dictionary<string, List<string>> scripts = new Dictionary<string, List<string>>();
        Dictionary<string, string> settings;
        Dictionary<string, Output> outputs;
        Dictionary<string, List<double>> buffers;
        string channel;
        List<string> recording;

        // The 2400-series SourceMeters (models 2400 to 2440) always answer voltage before current.
        public Instrument(string resource)
        {
            voltsFirst = Regex.IsMatch(resource, @"::0x24[0-4]\d::", RegexOptions.IgnoreCase);
            Reset();
        }

        void Reset()
        {
            settings = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
            {
                ["smu.interlock.tripped"] = "smu.OFF",
                ["status.measurement.condition"] = "0",
            };
            outputs = new Dictionary<string, Output>(StringComparer.OrdinalIgnoreCase);
            buffers = new Dictionary<string, List<double>>(StringComparer.OrdinalIgnoreCase);
            channel = "CH1";
        }

        // Answers to the queries of one write are joined by ';' and end with a newline.
        public void Write(byte[] buffer)
        {
            var answers = new List<string>();
            lock (sync)
            {
                foreach (var statement in Encoding.ASCII.GetString(buffer).Split(';', '\n')) Run(statement.Trim(), answers);
                if (answers.Count > 0) pending.Append(string.Join(";", answers)).Append('\n');
            }
        }

        public byte[] Read() => Read(long.MaxValue);

        public byte[] Read(long count)
        {
            lock (sync)
            {
                // Fails at once with System.TimeoutException; a real VISA read waits out the
                // session's timeout first and then throws Ivi.Visa.IOTimeoutException.
                if (pending.Length == 0) throw new TimeoutException("VISA read timed out: the instrument has no response pending.");
                int n = (int)Math.Min(count, pending.Length);
                var text = pending.ToString(0, n);
                pending.Remove(0, n);
                return Encoding.ASCII.GetBytes(text);
            }
        }

        Output Out(string name)
        {
            if (!outputs.TryGetValue(name, out var o)) outputs[name] = o = new Output();
            return o;
        }

        List<double> Buffer(string name)
        {
            if (name.EndsWith(".readings", StringComparison.OrdinalIgnoreCase)) name = name.Substring(0, name.Length - 9);
            if (!buffers.TryGetValue(name, out var b)) buffers[name] = b = new List<double>();
            return b;
        }

        static (double Volts, double Amps) Measure(Output o)
        {
            if (!o.On) return (0, 0);
            if (o.SourceCurrent)
            {
                double v = o.Amps * LoadOhms;
                if (o.VoltLimit > 0 && Math.Abs(v) > o.VoltLimit) v = Math.Sign(v) * o.VoltLimit;
                return (v, v / LoadOhms);
            }
            double i = o.Volts / LoadOhms, limit = o.AmpLimit > 0 ? o.AmpLimit : o.Amps > 0 ? o.Amps : double.MaxValue;
            if (Math.Abs(i) > limit) i = Math.Sign(i) * limit;
            return (i * LoadOhms, i);
        }

        static string Format(double v) => v.ToString("0.000000E+00", Inv);

        static double Number(string s) => double.TryParse(s, NumberStyles.Float, Inv, out var v) ? v : 0;

        string Get(string name) => settings.TryGetValue(name, out var v) ? v : null;

        void Run(string s, List<string> answers)
        {
            if (s.Length == 0) return;
            if (recording != null)
            {
                if (s.Equals("endscript", StringComparison.OrdinalIgnoreCase)) recording = null; else recording.Add(s);
                return;
            }
            Match m;
            if ((m = Regex.Match(s, @"^loadscript\s+(\w+)$")).Success) scripts[m.Groups[1].Value] = recording = new List<string>();
            else if ((m = Regex.Match(s, @"^(\w+)\(\)$")).Success && scripts.TryGetValue(m.Groups[1].Value, out var script))
                foreach (var statement in script) Run(statement, answers);
            else if ((m = Regex.Match(s, @"^script\.delete\(""(\w+)""\)$")).Success) scripts.Remove(m.Groups[1].Value);
            else if ((m = Regex.Match(s, @"^print\((.*)\)$")).Success) answers.Add(string.Join("\t", m.Groups[1].Value.Split(',').Select(Eval)));
            else if ((m = Regex.Match(s, @"^printbuffer\((.*)\)$")).Success)
            {
                var a = m.Groups[1].Value.Split(',').Select(x => x.Trim()).ToList();
                var values = new List<string>();
                for (int k = (int)Number(Eval(a[0])); k >= 1 && k <= (int)Number(Eval(a[1])); k++)
                    foreach (var b in a.Skip(2).Select(Buffer)) values.Add(k <= b.Count ? Format(b[k - 1]) : "nil");
                answers.Add(string.Join(", ", values));
            }
            else if ((m = Regex.Match(s, @"^(\w+)\.measure\.(?:overlapped)?iv\(([\w.]+),\s*([\w.]+)\)$")).Success)
            {
                var (v, i) = Measure(Out(m.Groups[1].Value));
                Buffer(m.Groups[2].Value).Add(i);
                Buffer(m.Groups[3].Value).Add(v);
            }
            else if ((m = Regex.Match(s, @"^(\w+)\.measure\.read\(\)$")).Success)
            {
                var o = Out(m.Groups[1].Value);
                var (v, i) = Measure(o);
                var func = Get(m.Groups[1].Value + ".measure.func");
                Buffer("defbuffer1").Add((func == null ? o.SourceCurrent : func.Contains("VOLTAGE")) ? v : i);
                Buffer("defbuffer1.sourcevalues").Add(o.SourceCurrent ? i : v);
            }
            else if ((m = Regex.Match(s, @"^([\w.]+)\.clear\(\)$")).Success)
            {
                foreach (var b in buffers.Where(b => b.Key.Equals(m.Groups[1].Value, StringComparison.OrdinalIgnoreCase) ||
                                                     b.Key.StartsWith(m.Groups[1].Value + ".", StringComparison.OrdinalIgnoreCase))) b.Value.Clear();
            }
            else if ((m = Regex.Match(s, @"^([\w.]+)\s*=\s*(.+)$")).Success) Assign(m.Groups[1].Value, m.Groups[2].Value.Trim());
            else Scpi(s, answers);
        }

        // TSP expressions: numbers, buffer[index] (from 1), buffer.n (the count), or a stored setting.
        string Eval(string e)
        {
            e = e.Trim();
            var m = Regex.Match(e, @"^([\w.]+)\[(.+)\]$");
            if (m.Success)
            {
                var b = Buffer(m.Groups[1].Value);
                int k = (int)Number(Eval(m.Groups[2].Value));
                return k >= 1 && k <= b.Count ? Format(b[k - 1]) : "nil";
            }
            if (e.EndsWith(".n")) return Buffer(e.Substring(0, e.Length - 2)).Count.ToString(Inv);
            if (double.TryParse(e, NumberStyles.Float, Inv, out _)) return e;
            return Get(e) ?? "nil";
        }

        void Assign(string name, string value)
        {
            settings[name] = value;
            var m = Regex.Match(name, @"^(\w+)\.source\.(\w+(?:\.level)?)$");
            if (!m.Success) return;
            var o = Out(m.Groups[1].Value);
            double x = Number(value);
            switch (m.Groups[2].Value)
            {
                case "levelv": o.Volts = x; break;
                case "leveli": o.Amps = x; break;
                case "level": if (o.SourceCurrent) o.Amps = x; else o.Volts = x; break;
                case "output": o.On = value.EndsWith("ON", StringComparison.OrdinalIgnoreCase); break;
                case "func": o.SourceCurrent = value.Contains("AMPS") || value.Contains("CURRENT"); break;
                case "limiti": case "ilimit.level": o.AmpLimit = x; break;
                case "limitv": case "vlimit.level": o.VoltLimit = x; break;
            }
        }

        // SCPI headers are compared in short form (SENSE:FUNCTION -> SENS:FUNC).
        static string Header(string h) => string.Join(":", h.TrimStart(':').ToUpperInvariant().Split(':').Select(n =>
            n.Length <= 4 || n.StartsWith("*") ? n : n.Substring(0, "AEIOU".IndexOf(n[3]) >= 0 ? 3 : 4) + (n.EndsWith("?") ? "?" : "")));

        void Scpi(string s, List<string> answers)
        {
            int space = s.IndexOf(' ');
            string header = Header(space < 0 ? s : s.Substring(0, space)), args = space < 0 ? "" : s.Substring(space + 1).Trim();
            if (header.EndsWith("?")) { answers.Add(Query(header.TrimEnd('?'), args)); return; }
            if (header == "*RST") { Reset(); return; }
            settings[header] = args;
            bool on = args.Equals("ON", StringComparison.OrdinalIgnoreCase) || args == "1";
            double x = Number(args);
            var o = Out(channel);
            switch (header)
            {
                case "INST": channel = args.ToUpperInvariant(); Out(channel); break;
                case "OUTP": foreach (var c in outputs.Values.Where(c => c.Enabled)) c.On = on; break;
                case "CHAN:OUTP": o.On = on; break;
                case "OUTP:ENAB": o.Enabled = on; break;
                case "SOUR:FUNC": o.SourceCurrent = args.StartsWith("CURR", StringComparison.OrdinalIgnoreCase); break;
                case "SOUR:VOLT": case "VOLT": o.Volts = x; break;
                case "SOUR:CURR": case "CURR": o.Amps = x; break;
                case "SOUR:VOLT:ILIM": case "SENS:CURR:PROT": o.AmpLimit = x; break;
                case "SOUR:CURR:VLIM": case "SENS:VOLT:PROT": o.VoltLimit = x; break;
            }
        }

        string Query(string header, string args)
        {
            var outs = args.Equals("ALL", StringComparison.OrdinalIgnoreCase)
                ? outputs.OrderBy(c => c.Key).Select(c => c.Value).ToList() : new List<Output> { Out(channel) };
            switch (header)
            {
                case "FETC:CURR": return string.Join(", ", outs.Select(c => Format(Measure(c).Amps)));
                case "FETC:VOLT": return string.Join(", ", outs.Select(c => Format(Measure(c).Volts)));
                case "READ": case "FETC":
                    var o = Out(channel);
                    var (v, i) = Measure(o);
                    // :READ? "defbuffer1", READ, SOUR names the elements: the measured reading and the source value.
                    var named = args.Split(',').Skip(1).Select(a => a.Trim().ToUpperInvariant()).ToList();
                    if (named.Count > 0)
                    {
                        var func = Get("SENS:FUNC");
                        double reading = (func == null ? o.SourceCurrent : func.Contains("VOLT")) ? v : i;
                        return string.Join(",", named.Select(a => Format(a == "SOUR" ? (o.SourceCurrent ? i : v) : reading)));
                    }
                    var elements = (Get("FORM:ELEM") ?? "CURR,VOLT").Split(',').Select(a => a.Trim().ToUpperInvariant());
                    if (voltsFirst) elements = elements.OrderBy(a => a.StartsWith("VOLT") ? 0 : 1);
                    return string.Join(",", elements.Select(a => Format(a.StartsWith("VOLT") ? v : i)));
                default: return Get(header) ?? "0";
            }
        }
    }
}
