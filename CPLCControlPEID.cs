/*
 * Controls the station over a CPLCCom link. GetArrivalSignal reads the link once, SetWaitGo and
 * SetResetDown each write a short text three times, and the remaining outputs return 1 without any
 * traffic. Each signal method is guarded by the inherited bBusy flag, returning 0 immediately when
 * it is set and clearing it before returning. OpenCom has to open the link before any signal call,
 * and Dispose releases it last.
 */
using System;
using System.Linq;

namespace ELTEST
{
    class CPLCControlPEID : CPLCControl
    {
        public readonly CPLCCom PLCCom = new CPLCCom();

        public override int OpenCom(string cPort)
        {
            // Clearing the flag ensures the new link does not start blocked; Open's result is
            // returned unchanged.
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

            // Here the arrival test looks for 0, not 1. Any non-empty reply containing 0 anywhere
            // gives 1, so "10" gives 1 and "11" gives 0, and an empty reply gives 0.
            sRead = PLCCom.Read();
            if (sRead != "")
            {
                bBusy = false;
                if (sRead.Contains("0"))
                {
                    ret = 0x01;
                }
                else
                {
                    ret = 0x00;
                }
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

            bBusy = false;
            ret = 0x01;

            return ret;
        }
        public override int SetResultNG()
        {
            int ret = 0x00;

            if (bBusy == true) return ret;
            else bBusy = true;

            bBusy = false;
            ret = 0x01;

            return ret;
        }
        public override int GetWaitSignal()
        {
            int ret = 0x00;

            if (bBusy == true) return ret;
            else bBusy = true;

            bBusy = false;
            ret = 0x01;

            return ret;
        }
        public override int SetWaitGo()
        {
            int ret = 0x00;

            if (bBusy == true) return ret;
            else bBusy = true;

            // Three sends 100 ms apart block for about 300 ms; Write's results are ignored, so 1
            // is returned either way.
            for (int i = 0; i < 3; i++)
            {
                PLCCom.Write("02\n");
                System.Threading.Thread.Sleep(100);
            }

            bBusy = false;
            ret = 0x01;

            return ret;
        }
        public override int SetResetGo()
        {
            int ret = 0x00;

            if (bBusy == true) return ret;
            else bBusy = true;

            bBusy = false;
            ret = 0x01; ;

            return ret;
        }
        public override int SetResetDown()
        {
            int ret = 0x00;

            if (bBusy == true) return ret;
            else bBusy = true;
            // Same three sends at 100 ms spacing as SetWaitGo, with its own text.
            for (int i = 0; i < 3; i++)
            {
                PLCCom.Write("01\n");
                System.Threading.Thread.Sleep(100);
            }

            bBusy = false;
            ret = 0x01; ;

            return ret;
        }
        private void ReleaseResources()
        {
        }
        /// <summary>
        /// The innermost finally disposes PLCCom even if the earlier steps throw; with disposing
        /// false only the base is disposed.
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
