using System;

namespace ELTEST
{
    class CPLCCom : IDisposable
    {
        public int Open(string cPort) { throw new NotImplementedException("issue 6"); }
        public int Write(string sData) { throw new NotImplementedException("issue 6"); }
        public string Read() { throw new NotImplementedException("issue 6"); }
        public void Dispose() { throw new NotImplementedException("issue 6"); }
    }
}
