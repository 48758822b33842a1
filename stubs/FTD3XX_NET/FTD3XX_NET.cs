// Stand-in for the FTDI D3XX .NET wrapper (FTD3XX_NET), which no registry serves.
// The connected USB3 FIFO bridges are the descriptions listed in the environment variable
// FTD3XX_DEVICES (separated by ';'; none by default). An open device has two bulk OUT pipes
// (0x02, 0x03) and two bulk IN pipes (0x82, 0x83); what is written to OUT pipe n is read back
// from IN pipe 0x80|n (loopback FIFO). A read short of data waits the pipe timeout, returns
// what there is and FT_TIMEOUT.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace FTD3XX_NET
{
    public class FTDI
    {
        public enum FT_STATUS { FT_OK, FT_INVALID_HANDLE, FT_DEVICE_NOT_FOUND, FT_DEVICE_NOT_OPENED, FT_INVALID_PARAMETER, FT_TIMEOUT, FT_OTHER_ERROR }
        public enum FT_PIPE_TYPE { FT_PIPE_TYPE_CONTROL, FT_PIPE_TYPE_ISOCHRONOUS, FT_PIPE_TYPE_BULK, FT_PIPE_TYPE_INTERRUPT }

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
            timeoutMs.TryGetValue(pipeId, out uint ms);
            DateTime end = DateTime.UtcNow.AddMilliseconds(ms);
            lock (q)
            {
                for (TimeSpan left; q.Count < bufferLength && (left = end - DateTime.UtcNow) > TimeSpan.Zero;) Monitor.Wait(q, left);
                while (bytesTransferred < bufferLength && q.Count > 0) buffer[bytesTransferred++] = q.Dequeue();
            }
            return bytesTransferred == bufferLength ? FT_STATUS.FT_OK : FT_STATUS.FT_TIMEOUT;
        }
    }
}
