/*
 * Controls the station through a CPLCDIO device. GetArrivalSignal reads it once, and SetResultOK,
 * SetResultNG, SetWaitGo and SetResetGo each write one value. Every signal method shares the
 * inherited bBusy guard, returning 0 at once when it is set and clearing it before returning.
 * OpenCom opens the device first, and Dispose releases it last.
 */
using System;
using System.Linq;

namespace ELTEST
{
    class CPLCControlSCIO : CPLCControl
    {
        public readonly CPLCDIO PLCCom = new CPLCDIO();

        public override int OpenCom(string cPort)
        {
            bBusy = false;
            // The value returned by Open is discarded, so OpenCom reports 0 whatever happens.
            PLCCom.Open(cPort);
            int ret =0;
            return ret;
        }
        public override int GetArrivalSignal()
        {
            int ret = 0x00;
            string sRead = null;

            if (bBusy == true) return ret;
            else bBusy = true;

            // This is a single read. A non-empty result containing FE anywhere gives 1, so "00FE"
            // gives 1 and "FF" gives 0, and an empty one gives 0.
            sRead = PLCCom.Read();
            if (sRead != "")
            {
                bBusy = false;
                if (sRead.Contains("FE")) { ret = 0x01; }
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

            // Write's result is not checked, so 1 is reported even if the value did not go out.
            PLCCom.Write("2");
            bBusy = false;
            ret = 0x01;

            return ret;
        }
        public override int SetResultNG()
        {
            int ret = 0x00;

            if (bBusy == true) return ret;
            else bBusy = true;

            PLCCom.Write("4");
            bBusy = false;
            ret = 0x01;

            return ret;
        }
        public override int GetWaitSignal()
        {
            int ret = 0x00;

            if (bBusy == true) return ret;
            else bBusy = true;

            // No signal is read here and the answer is fixed at 0, while SetResetDown, the other
            // method without traffic, returns 1.
            bBusy = false;
            ret = 0x00;
            return ret;
        }
        public override int SetWaitGo()
        {
            int ret = 0x00;

            if (bBusy == true) return ret;
            else bBusy = true;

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

            PLCCom.Write("0");
            bBusy = false;
            ret = 0x01;;

            return ret;
        }
        public override int SetResetDown()
        {
            int ret = 0x00;

            if (bBusy == true) return ret;
            else bBusy = true;

            bBusy = false;
            ret = 0x01; ;

            return ret;
        }
        private void ReleaseResources()
        {
        }
        /// <summary>
        /// PLCCom is released in the innermost finally so it is disposed even when the earlier
        /// steps throw; the finalizer path disposes only the base.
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
