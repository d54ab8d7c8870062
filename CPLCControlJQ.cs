/*
 * Runs a request-and-echo exchange with the station over a CPLCCom link. Most methods write a
 * one-character command and poll Read until a reply containing that same character arrives or a
 * retry count runs out. GetArrivalSignal sends G and turns the reply into a code from 0 to 3.
 * GetWaitSignal is the only method that reports 0 when no echo comes; the output methods report 1
 * however the polling ends. Every signal method shares the inherited bBusy guard, returning 0 at
 * once when it is set and clearing it before returning.
 */
using System;
using System.Linq;

namespace ELTEST
{
    class CPLCControlJQ : CPLCControl
    {
        public readonly CPLCCom PLCCom = new CPLCCom();

        public override int OpenCom(string cPort)
        {
            // Resetting the flag gives the new link an unblocked start; Open's result is returned
            // unchanged.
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

            // If the G request cannot be written, nothing is read and 0 is returned with the flag
            // cleared.
            if (PLCCom.Write("G") == 1)
            {
                // There are up to four reads 200 ms apart, about 800 ms, and the first non-empty
                // reply decides. The checks run in order, so "GH" gives 1, "H2" gives 2, "2" alone
                // gives 3 and "X" gives 0. If all four reads are empty, the result is 0.
                for (int i = 0; i < 4; i++)
                {
                    System.Threading.Thread.Sleep(200);
                    sRead = PLCCom.Read();
                    if (sRead != "")
                    {
                        bBusy = false;
                        if (sRead.Contains("G")) { ret = 0x01; }
                        else if (sRead.Contains("H")) { ret = 0x02; }
                        else if (sRead.Contains("2")) { ret = 0x03; }
                        else { ret = 0x00; }

                        return ret;
                    }
                }
                ret = 0x00;
            }
            bBusy = false;
            return ret;
        }
        public override int SetResultOK()
        {
            string sRead = null;

            int ret = 0x00;

            if (bBusy == true) return ret;
            else bBusy = true;

            PLCCom.Write("5");
            // Polls up to 20 times at 100 ms, about 2 s, and stops early at a reply containing 5.
            // Replies without it are skipped, and 1 is returned either way.
            for (int i = 0; i < 20; i++)
            {
                System.Threading.Thread.Sleep(100);
                sRead = PLCCom.Read();
                if (sRead != "")
                {
                    bBusy = false;
                    if (sRead.Contains("5")) { ret = 0x01; }
                    else continue;
                    break;
                }
                else continue;
                
            }
            bBusy = false;
            ret = 0x01;
            return ret;
        }
        public override int SetResultNG()
        {
            string sRead = null;

            int ret = 0x00;

            if (bBusy == true) return ret;
            else bBusy = true;

            PLCCom.Write("6");
            // This waits for its own "6", as SetResultOK does for "5", for up to about 2 s.
            for (int i = 0; i < 20; i++)
            {
                System.Threading.Thread.Sleep(100);
                sRead = PLCCom.Read();
                if (sRead != "")
                {
                    bBusy = false;
                    if (sRead.Contains("6")) { ret = 0x01; }
                    else continue;
                    break;
                }
                else continue;
                
            }
            bBusy = false;
            ret = 0x01;
            return ret;
        }
        public override int GetWaitSignal()
        {
            int ret = 0x00;
            string sRead = null;

            if (bBusy == true) return ret;
            else bBusy = true;

            // Here the command is rewritten before every read, for up to 20 rounds of 200 ms
            // (about 4 s). Only a reply containing 2 returns 1; if none arrives the loop ends and
            // 0 is returned.
            for (int i = 0; i < 20; i++)
            {
                PLCCom.Write("2");
                System.Threading.Thread.Sleep(200);
                sRead = PLCCom.Read();
                if (sRead != "")
                {
                    bBusy = false;
                    if (sRead.Contains("2")) { ret = 0x01; }
                    else continue;
                    return ret;
                }
                else continue;
            }
            bBusy = false;
            ret = 0x00;

            return ret;
        }
        public override int SetWaitGo()
        {
            int ret = 0x00;
            string sRead = null;

            if (bBusy == true) return ret;
            else bBusy = true;

            // Same resend-and-read loop as GetWaitSignal with command 1, but the method returns 1
            // even when no echo arrives within the 20 rounds.
            for (int i = 0; i < 20; i++)
            {
                PLCCom.Write("1");
                System.Threading.Thread.Sleep(200);
                sRead = PLCCom.Read();
                if (sRead != "")
                {
                    bBusy = false;
                    if (sRead.Contains("1")) { ret = 0x01; }
                    else continue;
                    break;
                }
                else continue;
            }

            bBusy = false;
            ret = 0x01;

            return ret;
        }
        public override int SetResetGo()
        {
            int ret = 0x00;
            string sRead = null;

            if (bBusy == true) return ret;
            else bBusy = true;

            // Command 4 is resent up to 20 times, 200 ms apart, until a reply contains it; the
            // result is 1 in every case.
            for (int i = 0; i < 20; i++)
            {
                PLCCom.Write("4");
                System.Threading.Thread.Sleep(200);
                sRead = PLCCom.Read();
                if (sRead != "")
                {
                    bBusy = false;
                    if (sRead.Contains("4")) { ret = 0x01; }
                    else continue;
                    break;
                }
                else continue;
            }
            bBusy = false;
            ret = 0x01;

            return ret;
        }
        public override int SetResetDown()
        {
            int ret = 0x00;
            string sRead = null;


            if (bBusy == true) return ret;
            else bBusy = true;
            for (int i = 0; i < 20; i++)
            {
                PLCCom.Write("3");
                // DoEvents lets the Windows Forms message queue run during the loop. Because bBusy
                // is still set, any signal method of this instance reached from those events
                // returns 0 straight away.
                System.Windows.Forms.Application.DoEvents();
                System.Threading.Thread.Sleep(100);
                sRead = PLCCom.Read();
                if (sRead != "")
                {
                    if (sRead.Contains("3")) { bBusy = false; ret = 0x01; }
                    else continue;
                    break;
                }
                else continue;
            }
            bBusy = false;
            ret = 0x01;

            return ret;
        }
        private void ReleaseResources()
        {
        }
        /// <summary>
        /// PLCCom.Dispose sits in the innermost finally so it runs even when the earlier steps
        /// throw; with disposing false only the base is disposed.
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
