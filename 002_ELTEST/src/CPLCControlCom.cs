using System;
using System.Linq;

namespace ELTEST
{
    /// <summary>
    /// Serial adapter with echo handshakes: each command is followed by polling for a reply. The
    /// setters return 1 whether or not the echo arrived.
    /// </summary>
    class CPLCControlCom : CPLCControl
    {
        public readonly CPLCCom PLCCom;

        public override int OpenCom(string cPort)
        {
            bBusy = false;
            int ret = PLCCom.Open(cPort);
            return ret;
        }
        public override int GetArrivalSignal()
        {
            int ret = 0x00;
            string sRead = null;

            // Busy guard: returns 0 while another call is running, the same as "no panel".
            if (bBusy == true) return ret;
            else bBusy = true;

            // Polling happens only when Write returns 1. Any other result gives 0 without reading.
            if (PLCCom.Write("G") == 1)
            {
                // Up to four reads 200 ms apart (about 800 ms). The first non-empty reply decides
                // the result.
                for (int i = 0; i < 4; i++)
                {
                    System.Threading.Thread.Sleep(200);
                    sRead = PLCCom.Read();
                    if (sRead != "")
                    {
                        bBusy = false;
                        // "G" is checked before "2", so a reply holding both gives 1. Any other
                        // reply gives 0.
                        if (sRead.Contains("G")) { ret = 0x01; }
                        else if (sRead.Contains("2")) { ret = 0x02; }
                        else { ret = 0x00; }

                        return ret;
                    }
                }
                bBusy = false;
                ret = 0x00;
            }
            return ret;
        }
        public override int SetResultOK()
        {
            string sRead = null;

            int ret = 0x00;

            if (bBusy == true) return ret;
            else bBusy = true;

            PLCCom.Write("6");
            // Up to 20 reads 100 ms apart (about 2 s). A reply containing "5" ends the wait early;
            // other replies keep polling.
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

            PLCCom.Write("5");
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
        public override int GetWaitSignal()
        {
            int ret = 0x00;
            string sRead = null;

            if (bBusy == true) return ret;
            else bBusy = true;

            if (PLCCom.Write("9") == 0x01)
            {
                for (int i = 0; i < 4; i++)
                {
                    System.Threading.Thread.Sleep(200);
                    sRead = PLCCom.Read();
                    if (sRead != "")
                    {
                        bBusy = false;
                        // Exact match, unlike the Contains checks elsewhere: a reply such as "9\r"
                        // gives 0.
                        if (sRead == ("9")) { ret = 0x01; }
                        else { ret = 0x00; }
                        return ret;
                    }
                    else continue;
                }
                bBusy = false;
                ret = 0x00;
            }
            return ret;
        }
        public override int SetWaitGo()
        {
            int ret = 0x00;
            string sRead = null;

            if (bBusy == true) return ret;
            else bBusy = true;

            // The command is rewritten on every attempt, up to 20 times 200 ms apart (about 4 s),
            // until a reply contains "1".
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
                // DoEvents keeps the window responsive during the loop of up to about 2 s. UI
                // handlers that call other signals meanwhile get 0 from the busy guard.
                System.Windows.Forms.Application.DoEvents();
                System.Threading.Thread.Sleep(100);
                sRead = PLCCom.Read();
                if (sRead != "")
                {
                    bBusy = false;
                    if (sRead.Contains("3")) { ret = 0x01; }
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
        protected override void Dispose(bool disposing)
        {
            if (disposing == true)
            {
                // The nested finally blocks dispose PLCCom even if base.Dispose throws. The
                // finalizer path leaves it alone.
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
