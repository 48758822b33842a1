// Stand-in for the IVI Foundation VISA.NET interfaces (Ivi.Visa), which no registry serves: the session
// and raw I/O interfaces that the NationalInstruments.Visa stand-in implements.
using System;

namespace Ivi.Visa
{
    public interface IVisaSession : IDisposable { }

    public interface IMessageBasedRawIO
    {
        void Write(byte[] buffer);
        byte[] Read();
        byte[] Read(long count);
    }
}
