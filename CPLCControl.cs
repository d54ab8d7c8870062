using System;

namespace ELTEST
{
    /// <summary>
    /// Base of the line-controller adapters. Each command returns 1 when done and 0 when refused
    /// (busy or failed); bBusy guards against overlapping commands.
    /// </summary>
    abstract class CPLCControl : IDisposable
    {
        public bool bBusy;

        public abstract int OpenCom(string cPort);
        public abstract int GetArrivalSignal();
        public abstract int SetResultOK();
        public abstract int SetResultNG();
        public abstract int GetWaitSignal();
        public abstract int SetWaitGo();
        public abstract int SetResetGo();
        public abstract int SetResetDown();

        protected virtual void Dispose(bool disposing)
        {
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
