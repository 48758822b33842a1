// Stand-in for the FTDI D3XX .NET wrapper (FTD3XX_NET), which no registry serves.
// The connected USB3 FIFO bridges are the descriptions listed in the environment variable
// FTD3XX_DEVICES (separated by ';'; none by default), each with a camera behind it. An open device
// has two bulk OUT pipes (0x02 messages, 0x03 data) and two bulk IN pipes (0x82, 0x83). The camera
// answers each 8-byte message [start, size-1, command, data word 1, data word 2, 0] on 0x82 with
// [start, 1, reply word]: set commands keep their data (sensor, FPGA and bias DAC registers, EEPROM,
// test word, gain, integration time, source mux) and the matching get commands read it back; the
// PLL reports locked once released from reset, every temperature channel reads mid-scale (25 degrees C
// on the thermistors). While acquisition runs, 0x83 delivers frames: frame count in the first two
// words, then a gradient that moves each frame. Data written to 0x03 is read back from 0x83. A read
// short of data waits the pipe timeout, returns what there is and FT_TIMEOUT.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace FTD3XX_NET
{
    public class FTDI
    {
        public enum FT_STATUS { FT_OK, FT_INVALID_HANDLE, FT_DEVICE_NOT_FOUND, FT_DEVICE_NOT_OPENED, FT_INVALID_PARAMETER, FT_TIMEOUT, FT_OTHER_ERROR }
        public enum FT_PIPE_TYPE { FT_PIPE_TYPE_CONTROL, FT_PIPE_TYPE_BULK }

        public class FT_DEVICE_INFO { public string Description; }
        public class FT_PIPE_INFORMATION { public FT_PIPE_TYPE PipeType; public byte PipeId; }
        public class FT_DEVICE_DESCRIPTOR { public ushort idVendor; }
        public class FT_60XCONFIGURATION
        {
            public ushort VendorID, ProductID;
            public string Manufacturer;
            public override string ToString() => "VID 0x" + VendorID.ToString("X4") + " PID 0x" + ProductID.ToString("X4") + " " + Manufacturer;
        }

        private const ushort VID = 0x0403, PID = 0x601F;
        private static readonly byte[] OutPipes = { 0x02, 0x03 };
        private readonly Dictionary<byte, Queue<byte>> fifo = new Dictionary<byte, Queue<byte>>();
        private readonly Dictionary<byte, uint> timeoutMs = new Dictionary<byte, uint>();
        private static readonly Dictionary<string, Dictionary<int, ushort>> cameras = new Dictionary<string, Dictionary<int, ushort>>();
        private Dictionary<int, ushort> reg;   // the open camera: command class * 65536 + address -> value
        private bool acquiring;
        private uint frame;
        private uint gpioDirection, gpioEnabled, gpioData;

        public bool IsOpen { get; private set; }
        public bool IsUSB3 => IsOpen;
        public uint DriverVersion => IsOpen ? 0x01030004u : 0u;
        public uint LibraryVersion => 0x01030004u;
        public uint FirmwareVersion => IsOpen ? 0x0105u : 0u;
        public FT_DEVICE_DESCRIPTOR DeviceDescriptor => new FT_DEVICE_DESCRIPTOR { idVendor = IsOpen ? VID : (ushort)0 };

        public List<FT_PIPE_INFORMATION> DataPipeInformation =>
            !IsOpen ? new List<FT_PIPE_INFORMATION>() :
            new byte[] { 0x02, 0x82, 0x03, 0x83 }.Select(id => new FT_PIPE_INFORMATION { PipeType = FT_PIPE_TYPE.FT_PIPE_TYPE_BULK, PipeId = id }).ToList();

        private static string[] Listed() =>
            (Environment.GetEnvironmentVariable("FTD3XX_DEVICES") ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Select(s => s.Trim()).ToArray();

        public FT_STATUS GetNumberOfDevicesConnected(out uint devCount) { devCount = (uint)Listed().Length; return FT_STATUS.FT_OK; }
        public FT_STATUS CreateDeviceInfoList(out uint devCount) => GetNumberOfDevicesConnected(out devCount);

        public FT_STATUS GetDeviceInfoList(out List<FT_DEVICE_INFO> devices)
        {
            devices = Listed().Select(d => new FT_DEVICE_INFO { Description = d }).ToList();
            return FT_STATUS.FT_OK;
        }

        public string GetDescription(FT_DEVICE_INFO info) => info.Description;

        public FT_STATUS OpenByDescription(string description)
        {
            if (IsOpen) return FT_STATUS.FT_INVALID_HANDLE;
            if (!Listed().Contains(description)) return FT_STATUS.FT_DEVICE_NOT_FOUND;
            fifo.Clear();
            foreach (byte p in OutPipes) fifo[p] = new Queue<byte>();
            lock (cameras) { if (!cameras.TryGetValue(description, out reg)) cameras[description] = reg = new Dictionary<int, ushort>(); }
            acquiring = false;
            IsOpen = true;
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS Close() { if (!IsOpen) return FT_STATUS.FT_INVALID_HANDLE; IsOpen = false; fifo.Clear(); return FT_STATUS.FT_OK; }

        private FT_STATUS Pipe(byte id, bool? input, out Queue<byte> q)
        {
            q = null;
            if (!IsOpen) return FT_STATUS.FT_DEVICE_NOT_OPENED;
            if ((input == true && (id & 0x80) == 0) || (input == false && (id & 0x80) != 0)) return FT_STATUS.FT_INVALID_PARAMETER;
            return fifo.TryGetValue((byte)(id & 0x7F), out q) ? FT_STATUS.FT_OK : FT_STATUS.FT_INVALID_PARAMETER;
        }

        public FT_STATUS SetPipeTimeout(byte pipeId, uint timeoutInMs)
        {
            FT_STATUS st = Pipe(pipeId, null, out _);
            if (st == FT_STATUS.FT_OK) timeoutMs[pipeId] = timeoutInMs;
            return st;
        }

        public FT_STATUS SetStreamPipe(byte pipeId, uint streamSize) => Pipe(pipeId, null, out _);
        public FT_STATUS ClearStreamPipe(byte pipeId) => Pipe(pipeId, null, out _);
        public FT_STATUS SetSuspendTimeout(uint timeout) => IsOpen ? FT_STATUS.FT_OK : FT_STATUS.FT_DEVICE_NOT_OPENED;

        public FT_STATUS AbortPipe(byte pipeId) => Pipe(pipeId, null, out _);

        public FT_STATUS FlushPipe(byte pipeId)
        {
            FT_STATUS st = Pipe(pipeId, true, out Queue<byte> q);
            if (st == FT_STATUS.FT_OK) lock (q) q.Clear();
            return st;
        }

        public FT_STATUS ResetDevicePort() => IsOpen ? FT_STATUS.FT_OK : FT_STATUS.FT_DEVICE_NOT_OPENED;

        public FT_STATUS CycleDevicePort()
        {
            if (!IsOpen) return FT_STATUS.FT_DEVICE_NOT_OPENED;
            IsOpen = false; // a port cycle re-enumerates the device, which closes the handle
            fifo.Clear();
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS GetChipConfiguration(FT_60XCONFIGURATION config)
        {
            if (!IsOpen) return FT_STATUS.FT_DEVICE_NOT_OPENED;
            config.VendorID = VID; config.ProductID = PID; config.Manufacturer = "FTDI";
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS EnableGPIO(uint mask, uint direction)
        {
            if (!IsOpen) return FT_STATUS.FT_DEVICE_NOT_OPENED;
            gpioEnabled |= mask; gpioDirection = (gpioDirection & ~mask) | (direction & mask);
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS WriteGPIO(uint mask, uint data)
        {
            if (!IsOpen) return FT_STATUS.FT_DEVICE_NOT_OPENED;
            if ((mask & gpioEnabled & gpioDirection) != mask) return FT_STATUS.FT_INVALID_PARAMETER;
            gpioData = (gpioData & ~mask) | (data & mask);
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS WritePipe(byte pipeId, byte[] buffer, uint bufferLength, ref uint bytesTransferred)
        {
            bytesTransferred = 0;
            FT_STATUS st = Pipe(pipeId, false, out Queue<byte> q);
            if (st != FT_STATUS.FT_OK) return st;
            if (buffer == null || bufferLength > buffer.Length) return FT_STATUS.FT_INVALID_PARAMETER;
            if (pipeId == 0x02)
            {
                for (int i = 0; i + 8 <= bufferLength; i += 8) Answer(q, buffer, i);
                bytesTransferred = bufferLength;
                return FT_STATUS.FT_OK;
            }
            lock (q) { for (int i = 0; i < bufferLength; i++) q.Enqueue(buffer[i]); Monitor.PulseAll(q); }
            bytesTransferred = bufferLength;
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS ReadPipe(byte pipeId, byte[] buffer, uint bufferLength, ref uint bytesTransferred)
        {
            bytesTransferred = 0;
            FT_STATUS st = Pipe(pipeId, true, out Queue<byte> q);
            if (st != FT_STATUS.FT_OK) return st;
            if (buffer == null || bufferLength > buffer.Length) return FT_STATUS.FT_INVALID_PARAMETER;
            if (pipeId == 0x83 && acquiring) lock (q) if (q.Count < bufferLength) Frame(q, bufferLength - (uint)q.Count);
            timeoutMs.TryGetValue(pipeId, out uint ms);
            DateTime end = DateTime.UtcNow.AddMilliseconds(ms);
            lock (q)
            {
                for (TimeSpan left; q.Count < bufferLength && (left = end - DateTime.UtcNow) > TimeSpan.Zero;) Monitor.Wait(q, left);
                while (bytesTransferred < bufferLength && q.Count > 0) buffer[bytesTransferred++] = q.Dequeue();
            }
            return bytesTransferred == bufferLength ? FT_STATUS.FT_OK : FT_STATUS.FT_TIMEOUT;
        }

        // One camera message: the reply word comes from the camera registers.
        private void Answer(Queue<byte> q, byte[] m, int i)
        {
            int cmd = m[i + 2], a = m[i + 3] | m[i + 4] << 8, d = m[i + 5] | m[i + 6] << 8, v;
            lock (reg)
                switch (cmd)
                {
                    case 1: v = 0x0105; break;                                  // FPGA version
                    case 2: v = 0x0100; break;                                  // micro version
                    case 3: case 11: case 19: case 20: case 22: v = reg[cmd << 16] = (ushort)a; break;  // test word, mux, gain, tint, align
                    case 4: v = Get(3 << 16); break;
                    case 5: v = 32768; break;                                   // temperature channel a
                    case 6: case 8: case 16: case 18: v = reg[cmd << 16 | a] = (ushort)d; break;       // sensor, EEPROM, FPGA, bias DAC
                    case 7: case 9: case 17: v = Get((cmd - 1) << 16 | a); break;
                    case 23: v = Get(18 << 16 | a); break;
                    case 10: acquiring = a != 0; v = a; break;                  // start/stop acquisition
                    case 21: frame = 0; v = 0; break;                           // reset frame count
                    default: v = a; break;
                }
            if (cmd == 17 && a == 15) v = Get(16 << 16 | 14);                   // PLL locked once nRST_PLL is 1
            lock (q) { q.Enqueue(m[i]); q.Enqueue(1); q.Enqueue((byte)v); q.Enqueue((byte)(v >> 8)); Monitor.PulseAll(q); }
        }

        private ushort Get(int key) { ushort v; return reg.TryGetValue(key, out v) ? v : (ushort)0; }

        private void Frame(Queue<byte> q, uint n)
        {
            uint f = frame++;
            for (uint i = 0; i < n; i += 2)
            {
                uint w = i == 0 ? f & 0xffff : i == 2 ? f >> 16 : i < 2048 ? 0 : (i / 2 + f * 64) & 0x3fff;
                q.Enqueue((byte)w);
                if (i + 1 < n) q.Enqueue((byte)(w >> 8));
            }
        }
    }
}
