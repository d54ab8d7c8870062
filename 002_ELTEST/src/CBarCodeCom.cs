using System;
using System.IO.Ports;

namespace ELTEST
{
    class CBarCodeCom : IDisposable
    {
        public SerialPort SpComm = new SerialPort();
        public int Open(string cPort) { throw new NotImplementedException("issue 7"); }
        public string Read() { throw new NotImplementedException("issue 7"); }
        public void Close() { throw new NotImplementedException("issue 7"); }
        public void Dispose() { throw new NotImplementedException("issue 7"); }
    }
}
