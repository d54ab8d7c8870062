using System;
using System.Net.Sockets;
using System.Text;

namespace ELTEST
{
    /// <summary>
    /// TCP link to the line controller. Open takes "host:port" (the IPADDR setting); Open and
    /// Write give 1 when done and 0 when not; Read gives what has come in, "" when nothing came.
    /// </summary>
    class CPLCTCP : IDisposable
    {
        readonly TcpClient Client = new TcpClient();

        public int Open(string cPort)
        {
            try
            {
                int i = cPort.LastIndexOf(':');
                Client.Connect(cPort.Substring(0, i), int.Parse(cPort.Substring(i + 1)));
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
                byte[] data = Encoding.ASCII.GetBytes(sData);
                Client.GetStream().Write(data, 0, data.Length);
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
                byte[] data = new byte[Client.Available];
                if (data.Length == 0)
                {
                    return "";
                }
                int n = Client.GetStream().Read(data, 0, data.Length);
                return Encoding.ASCII.GetString(data, 0, n);
            }
            catch (Exception)
            {
                return "";
            }
        }
        public void Dispose()
        {
            Client.Close();
        }
    }
}
