// Stand-in for the digital I/O card (a device). Its inputs are the file <port>.in in the working
// directory (what it holds is what Read returns; a run or a test writes it), and each output
// written is appended as a line to <port>.out.
using System;
using System.IO;

namespace ELTEST
{
    class CPLCDIO : IDisposable
    {
        string Port;

        public int Open(string cPort)
        {
            Port = cPort;
            return 1;
        }
        public int Write(string sData)
        {
            if (Port == null)
            {
                return 0;
            }
            File.AppendAllText(Port + ".out", sData + Environment.NewLine);
            return 1;
        }
        public string Read()
        {
            if (Port == null || !File.Exists(Port + ".in"))
            {
                return "";
            }
            return File.ReadAllText(Port + ".in").Trim();
        }
        public void Dispose()
        {
        }
    }
}
