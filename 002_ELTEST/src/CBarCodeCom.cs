using System;
using System.IO.Ports;

namespace ELTEST
{
    /// <summary>
    /// The barcode scanner's serial link. Open gives 1 when the port opened and 0 when it could
    /// not, so the reading thread can keep retrying.
    /// </summary>
    class CBarCodeCom : IDisposable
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
        /// <summary>
        /// What has come in since the last read; "" when nothing came or the port failed.
        /// </summary>
        public string Read()
        {
            try
            {
                return SpComm.ReadExisting();
            }
            catch (Exception)
            {
                return "";
            }
        }
        public void Close()
        {
            if (SpComm.IsOpen)
            {
                SpComm.Close();
            }
        }
        public void Dispose()
        {
            SpComm.Dispose();
        }
    }
}
