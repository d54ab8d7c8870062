/*
 * Drives the station over a CPLCCom link with fixed ASCII frames written out from byte arrays.
 * GetArrivalSignal sends a query frame, waits 100 ms and reads once. SetResultOK, SetResultNG and
 * SetResetGo each repeat their own frame five times. GetWaitSignal, SetWaitGo and SetResetDown
 * report 1 without touching the link. The inherited bBusy flag guards every signal method: a call
 * made while it is set returns 0; otherwise the flag is set for the call and cleared before it
 * returns. Call OpenCom first; Dispose frees the link.
 */
using System;
using System.Linq;
using System.Text;

namespace ELTEST
{
    class CPLCControlOPT : CPLCControl
    {
        public readonly CPLCCom PLCCom = new CPLCCom();


        public override int OpenCom(string cPort)
        {
            // Clearing the flag means a fresh connection never starts blocked; the value from Open
            // is returned as is.
            bBusy = false;
            int ret = PLCCom.Open(cPort);
            return ret;
        }
        public override int GetArrivalSignal()
        {
            int ret = 0x00;
            byte[] s = null;
            string s2 = null;
            string sRead = null;

            if (bBusy == true) return ret;
            else bBusy = true;

            s = new byte[] { 0x02, 0x30, 0x30, 0x31, 0x30, 0x39, 0x30, 0x31, 0x03, 0x35, 0x45 };
            // All bytes are below 0x80, so ASCII decoding keeps each one as the same character
            // code and the frame is written byte for byte.
            s2 = System.Text.Encoding.ASCII.GetString(s);
            PLCCom.Write(s2);
            System.Threading.Thread.Sleep(100);
            sRead = PLCCom.Read();
            // There is no second read. Any non-empty reply containing 1 gives 1, so "101" gives 1
            // and "000" gives 0, and an empty reply gives 0.
            if (sRead != "")
            {
                bBusy = false;
                if (sRead.Contains("1"))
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
            byte[] s = null;
            int i;

            int ret = 0x00;
            string s2 = null;

            if (bBusy == true) return ret;
            else bBusy = true;

            s = new byte[] { 0x02, 0x37, 0x30, 0x44, 0x30, 0x34, 0x03, 0x31, 0x32 };
            s2 = System.Text.Encoding.ASCII.GetString(s);
            // Five writes 100 ms apart keep the caller blocked for about 500 ms. Write's results
            // are not checked, so the method reports 1 regardless.
            for (i=0;i<5;i++)
            {
                PLCCom.Write(s2);
                System.Threading.Thread.Sleep(100);
            }
            bBusy = false;
            ret = 0x01;

            return ret;
        }
        public override int SetResultNG()
        {
            byte[] s = null;
            int i;

            int ret = 0x00;
            string s2 = null;

            if (bBusy == true) return ret;
            else bBusy = true;

            s = new byte[] { 0x02, 0x37, 0x30, 0x42, 0x30, 0x34, 0x03, 0x31, 0x30 };
            s2 = System.Text.Encoding.ASCII.GetString(s);
            // Same five-fold repeat and 100 ms spacing as SetResultOK, using this method's own
            // frame.
            for (i=0;i<5;i++)
            {
                PLCCom.Write(s2);
                System.Threading.Thread.Sleep(100);
            }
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

            bBusy = false;
            ret = 0x01;

            return ret;
        }
        public override int SetResetGo()
        {
            byte[] s = null;
            int i;
            int ret = 0x00;
            string s2 = null;

            if (bBusy == true) return ret;
            else bBusy = true;

            s = new byte[] { 0x02, 0x37, 0x30, 0x41, 0x30, 0x34, 0x03, 0x30, 0x46 };
            s2 = System.Text.Encoding.ASCII.GetString(s);
            // The shorter 50 ms spacing makes the five sends take about 250 ms.
            for (i=0;i<5;i++)
            {
                PLCCom.Write(s2);
                System.Threading.Thread.Sleep(50);
            }
            bBusy = false;
            ret = 0x01; ;

            return ret;
        }
        public override int SetResetDown()
        {
            int ret = 0x00;

            if (bBusy == true) return ret;
            else bBusy = true;

            bBusy = false;

            ret = 0x01;

            return ret;
        }
        private void ReleaseResources()
        {
        }
        /// <summary>
        /// Disposing PLCCom in the innermost finally releases it even if ReleaseResources or
        /// base.Dispose throws; the finalizer path leaves the link alone and disposes only the
        /// base.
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
