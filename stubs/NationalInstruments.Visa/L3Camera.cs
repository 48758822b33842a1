// Stand-in for the L3 infrared camera core on its USB control port (VISA resources named
// "USB0::0x1553::0x3500::<serial>::INSTR" in VISA_RESOURCES), a device that no registry serves. Each
// command frame (byte 0 = 2, byte 2 = command, last two bytes = checksum) gets one reply of the length
// read: bytes 0..3 of the command echoed, a status word of 0, the data, and the checksum (minus the sum
// of all 16-bit words before it). The camera keeps what is set: the mode (0 norm, 1 EI; 3 and 1 scene
// transfer cycles), the user parameter block and the power/user control block; its substrate sits
// at 25 degrees C.
using System;
using Ivi.Visa;

namespace NationalInstruments.Visa
{
    sealed class L3Camera : IMessageBasedRawIO
    {
        readonly object sync = new object();
        readonly byte[] parameters = new byte[304], power = new byte[20];
        byte[] request;
        int mode;

        public void Write(byte[] buffer)
        {
            lock (sync)
            {
                request = (byte[])buffer.Clone();
                if (buffer.Length < 6 || buffer[0] != 2) { request = null; return; }
                switch (buffer[2])
                {
                    case 140: mode = buffer[30]; break;                                         // set user control
                    case 128: Array.Copy(buffer, 6, parameters, 0, parameters.Length); break;   // set user parameters
                    case 141: Array.Copy(buffer, 6, power, 0, power.Length); break;             // set power user control
                }
            }
        }

        public byte[] Read() => Read(8);

        public byte[] Read(long count)
        {
            lock (sync)
            {
                if (request == null) throw new TimeoutException("VISA read timed out: the camera has no response pending.");
                byte[] r = new byte[count];
                Array.Copy(request, r, 4);
                switch (request[2])
                {
                    case 1:                                      // configuration data
                        Word(r, 34, 25 * 50);                    // substrate, 1/50 degree
                        Word(r, 38, 1);
                        Word(r, 40, mode == 0 ? 3 : 1);          // scene transfer cycles
                        break;
                    case 104: Array.Copy(parameters, 0, r, 8, Math.Min(parameters.Length, count - 10)); break;
                    case 117: Array.Copy(power, 0, r, 6, Math.Min(power.Length, count - 8)); break;
                }
                int sum = 0;
                for (int i = 0; i < count - 2; i += 2) sum -= r[i] + 256 * r[i + 1];
                Word(r, (int)count - 2, sum);
                request = null;
                return r;
            }
        }

        static void Word(byte[] r, int i, int v) { r[i] = (byte)(v & 0xff); r[i + 1] = (byte)((v >> 8) & 0xff); }
    }
}
