namespace ELTEST
{
    using System;
    using System.IO.Ports;

    /// <summary>
    /// Drives the same line-controller steps through digital I/O. Each command is one write or one
    /// read with no polling, and the output codes differ from the serial class: OK "4", NG "8",
    /// wait go "1", reset down "2".
    /// </summary>
    internal class CPLCControlDIO : CPLCControl, IDisposable
    {
        public readonly CPLCDIO PLCCom;
        public override int OpenCom(string cPort)
        {
            bBusy = false;
            PLCCom.Open(cPort);
            int intRtn = 0;
            return intRtn;
        }

        public override int GetArrivalSignal()
        {
            int intRtn;
            string strRtn = null;
            if (bBusy)
            {
                intRtn = 0;
            }
            else
            {
                bBusy = true;
                // This is a single read. If the input is not set at that moment the result is 0,
                // and the caller has to ask again.
                strRtn = PLCCom.Read();
                if (strRtn != "")
                {
                    bBusy = false;
                    // Any reading that contains "1" counts as arrival. This class never returns 2.
                    if (strRtn.Contains("1"))
                    { intRtn = 1; }
                    else
                    { intRtn = 0; }
                }
                else
                {
                    bBusy = false;
                    intRtn = 0;
                }
            }
            return intRtn;
        }

        public override int SetResultOK()
        {
            int intRtn;
            if (bBusy)
            {
                intRtn = 0;
            }
            else
            {
                bBusy = true;
                // bBusy is set and cleared around one write, so it only turns away calls that
                // arrive during that write.
                PLCCom.Write("4");

                bBusy = false;
                intRtn = 1;
            }
            return intRtn;
        }

        public override int SetResultNG()
        {
            int intRtn;
            if (bBusy)
            {
                intRtn = 0;
            }
            else
            {
                bBusy = true;
                PLCCom.Write("8");

                bBusy = false;
                intRtn = 1;
            }
            return intRtn;
        }

        public override int GetWaitSignal()
        {
            int intRtn = 0;

            if (bBusy)
            {
                intRtn = 0;
            }
            else
            {
                bBusy = true;
                if (PLCCom.Write("9") == 1)
                {

                    bBusy = false;
                    intRtn = 0;
                }
            }
            return intRtn;
        }

        public override int SetWaitGo()
        {
            int intRtn;
            if (bBusy)
            {
                intRtn = 0;//busy
            }
            else
            {
                bBusy = true;
                PLCCom.Write("1");
                bBusy = false;
                intRtn = 1;
            }
            return intRtn;
        }

        public override int SetResetGo()
        {
            int intRtn;
            if (bBusy)
            {
                intRtn = 0;//busy
            }
            else
            {
                bBusy = true;
                bBusy = false;
                intRtn = 1;
            }
            return intRtn;
        }

        public override int SetResetDown()
        {
            int intRtn;
            if (bBusy)
            {
                intRtn = 0;
            }
            else
            {
                bBusy = true;
                PLCCom.Write("2");
                bBusy = false;
                intRtn = 1;
            }
            return intRtn;
        }
        public void TraceDispose()
        {
        }
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    TraceDispose();
                }
                finally
                {
                    PLCCom.Dispose();
                }
            }
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
