/*
 * Maps the station's signals onto a CPLCDIO device. GetArrivalSignal reads it once, and each
 * output method writes one fixed value, or two for SetResultNG. Every signal method is guarded by
 * the inherited bBusy flag: it returns 0 without acting if the flag is already set, and clears the
 * flag again before returning. The device must be opened with OpenCom first and is released last
 * in Dispose.
 */
using System;
using System.Linq;

namespace ELTEST
{
    class CPLCControlDIO : CPLCControl
    {
        public readonly CPLCDIO PLCCom = new CPLCDIO();

        public override int OpenCom(string cPort)
        {
            // Resetting the flag lets the new connection start unblocked; Open's result is
            // returned as is.
            bBusy = false;
            int ret = PLCCom.Open(cPort);
            return ret;
        }
        public override int GetArrivalSignal()
        {
            int ret = 0x00;
            string sRead = null;

            if (bBusy == true) return ret;
            else bBusy = true;

            // This is a single read. A non-empty result containing 1 anywhere yields 1 (so "0010"
            // yields 1 and "0000" yields 0), and an empty one yields 0.
            sRead = PLCCom.Read();
            if (sRead != "")
            {
                bBusy = false;
                if (sRead.Contains("1")) { ret = 0x01; }
                else { ret = 0x00; }
            }
            else
            {
                bBusy = false;
                ret = 0x00;
            }
            return ret;
        }
        public override int SetResultOK()
        {
            int ret = 0x00;

            if (bBusy == true) return ret;
            else bBusy = true;

            // Write's result is not checked here, so the method reports 1 whether or not the value
            // went out.
            PLCCom.Write("4");

            bBusy = false;
            ret = 0x01;

            return ret;
        }
        public override int SetResultNG()
        {
            int ret = 0x00;
            if (bBusy == true) return ret;
            else bBusy = true;

            // The first value is held for 2 s before 0 is written, so the caller blocks about 2 s
            // and the busy flag stays set for that whole time.
            PLCCom.Write("8");
            System.Threading.Thread.Sleep(2000);
            PLCCom.Write("0");

            bBusy = false;
            ret = 0x01;

            return ret;
        }
        public override int GetWaitSignal()
        {
            int ret = 0x00;

            if (bBusy == true) return ret;
            else bBusy = true;

            // Like the other outputs: 1 when the request "9" is written, 0 when the write fails.
            if (PLCCom.Write("9") == 0x01)
            {
                ret = 0x01;
            }
            bBusy = false;
            return ret;
        }
        public override int SetWaitGo()
        {
            int ret = 0x00;

            if (bBusy == true) return ret;
            else bBusy = true;

            // Like SetResultOK and SetResultNG, this ignores Write's result and reports 1.
            PLCCom.Write("1");

            bBusy = false;
            ret = 0x01;

            return ret;
        }
        public override int SetResetGo()
        {
            int ret = 0x00;

            if (bBusy == true) return ret;
            else bBusy = true;

            PLCCom.Write("16");

            bBusy = false;
            ret = 0x01;;

            return ret;
        }
        public override int SetResetDown()
        {
            int ret = 0x00;

            if (bBusy == true) return ret;
            else bBusy = true;

            PLCCom.Write("2");

            bBusy = false;
            ret = 0x01; ;

            return ret;
        }
        private void ReleaseResources()
        {
        }
        /// <summary>
        /// PLCCom is disposed in the innermost finally so it is released even if the earlier steps
        /// throw; with disposing false only the base runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing == true)
            {
                try
                {
                    ReleaseResources();
                }
                finally { 
                    try
                    {
                        base.Dispose(disposing);
                    }
                    finally
                    { 
                        PLCCom.Dispose();
                    } 
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
