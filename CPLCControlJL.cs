/*
 * Talks to the station over a CPLCCom link by sending fixed ASCII frames built from byte arrays.
 * GetArrivalSignal sends one frame, waits 100 ms and reads a reply. SetResultOK, SetResultNG and
 * SetResetGo each send their own frame five times in a row. GetWaitSignal, SetWaitGo and
 * SetResetDown touch no link and report 1. All signal methods share the inherited bBusy guard: if
 * it is set they return 0 at once; otherwise they set it and clear it before returning. OpenCom
 * must run first, and Dispose releases the link last.
 */
using System;
using System.Linq;
using System.Text;

namespace ELTEST
{
    class CPLCControlJL : CPLCControl
    {
        public readonly CPLCCom PLCCom = new CPLCCom();


        public override int OpenCom(string cPort)
        {
            // Clearing the flag gives the new connection an unblocked start; Open's result is
            // passed back unchanged.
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
            // Every byte is below 0x80, so ASCII decoding keeps each as the character with the
            // same code and the frame goes out exactly as listed.
            s2 = System.Text.Encoding.ASCII.GetString(s);
            PLCCom.Write(s2);
            // The 100 ms pause gives the reply time to arrive before the single read. A reply
            // containing 1 anywhere gives 1; anything else, including an empty reply, gives 0.
            System.Threading.Thread.Sleep(100);
            sRead = PLCCom.Read();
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
            // The frame is repeated five times 100 ms apart, about 500 ms of blocking. Write's
            // results are not checked, so 1 is returned either way.
            for (i = 0; i < 5; i++)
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
            // Same five-fold repeat and timing as SetResultOK, with its own frame.
            for (i = 0; i < 5; i++)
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
            // Five sends at 50 ms spacing block for about 250 ms, half the time the result frames
            // take.
            for (i = 0; i < 5; i++)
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
        /// Releasing PLCCom in the innermost finally keeps it from leaking if ReleaseResources or
        /// base.Dispose throws; the finalizer path (disposing false) disposes only the base.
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
