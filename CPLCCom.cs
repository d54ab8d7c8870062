using System;
using System.IO.Ports;

namespace ELTEST
{
    /// <summary>
    /// Serial link to the line controller or the power supply. Open and Write give 1 when done and
    /// 0 when the port could not be opened or written; Read gives what has come in since the last
    /// read, "" when nothing came.
    /// </summary>
    class CPLCCom : IDisposable
    {
        public SerialPort SpComm = new SerialPort();

        public int Open(string cPort)
        {
            try
            {
                SpComm.PortName = cPort;
                SpComm.Open();
                return 1;
            }
            catch (Exception)
            {
                return 0;
            }
        }
        public int Write(string sData)
        {
            try
            {
                SpComm.Write(sData);
                return 1;
            }
            catch (Exception)
            {
                return 0;
            }
        }
        public string Read()
        {
            try
            {
                // Mono's ReadExisting waits for data when none has come, so it is only called when
                // some has.
                return SpComm.BytesToRead > 0 ? SpComm.ReadExisting() : "";
            }
            catch (Exception)
            {
                return "";
            }
        }
        public void Dispose()
        {
            SpComm.Dispose();
        }
    }
}
