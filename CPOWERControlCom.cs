/*
 * Sends text commands to a power supply over a CPLCCom link and reads back its voltage and
 * current. OpenCom opens the link and clears bBusy. Each command method sets bBusy while it runs,
 * so an overlapping call backs out. PowerOn, PowerOff and SetIV write each command twice, 50 ms
 * apart. GetIV sends one query and waits 600 ms for one reply.
 */
using System;
using System.Threading;

namespace ELTEST
{ 
    /// <summary>
    /// Drives the lab power supply over the serial link in PLCCom; every command call returns 0 and
    /// sends nothing while bBusy is set, and otherwise returns 1 (GetIV 0 when no reading came).
    /// </summary>
    class CPOWERControlCom : IDisposable
    {
        public bool bBusy;
        /// <summary>
        /// Created with the object and disposed in Dispose(bool); readonly, so the link is never
        /// replaced after construction.
        /// </summary>
        readonly public CPLCCom PLCCom = new CPLCCom();
        public virtual int OpenCom(string cPort) //打开串口
        {
            bBusy = false;
            int nRet = PLCCom.Open(cPort);
            return nRet;
        }
        public virtual int PowerOn() //上电
        {
            string lpOutBuffer = null;
            int i;
            int h;
            

            if (bBusy == true)
            {
                return 0;
            }
            bBusy = true;
             lpOutBuffer = "A007SYSTem:REMote\n\r";
            // The remote-mode command is sent before the output-on command, each written twice
            // with a 50 ms pause after every write.
            for (i = 0; i < 2; i++)
            {
                PLCCom.Write(lpOutBuffer);
                Thread.Sleep(50);
            }

            lpOutBuffer ="A007OUTP 1\n\r";  
            for (h = 0; h < 2; h++)
            {
                PLCCom.Write(lpOutBuffer);
                Thread.Sleep(50);
            }
            bBusy = false;
            return 1;

        }
        public virtual int PowerOff()  //下电
        {
            int i;
             string lpOutBuffer = null;
            if (bBusy == true)
            {
                return 0;
            }
            bBusy = true;
            lpOutBuffer = "A007OUTP 0\n\r";
            for (i = 0; i < 2; i++)
            {
                PLCCom.Write(lpOutBuffer);
                Thread.Sleep(50);
            }
            bBusy = false;
            return 1;

        }
        public virtual int SetIV(String I, String V) //设置电压电流
        {
            int i;
            string lpOutBuffer = null;
            string lpOutBuffer1 = null;

            if (bBusy == true)
            {
                return 0;
            }
            bBusy = true;
            lpOutBuffer = "A007SOURce:VOLTage "+ V + "\n\r";
            for (i = 0; i < 2; i++)
            {
                PLCCom.Write(lpOutBuffer);
                Thread.Sleep(50);
            }
             lpOutBuffer1 = "A007SOURce:CURRent  "+ I+ "\n\r";
            for (i = 0; i < 2; i++)
            {
                PLCCom.Write(lpOutBuffer1);
                Thread.Sleep(50);
            }
            bBusy = false;
            return 1;

        }
        public virtual unsafe int GetIV(double* I, double* V)  //获取电压电流
        {
            int i;
            int a;

            string outStr = null;
            string str1 = "";
            string str2 = null;

            *V = 0;
            *I = 0;
            if (bBusy == true)
            {
                return 0;
            }
            bBusy = true;
            
            PLCCom.Write("A007FETC?\n\r");

            // The loop runs once: one 600 ms wait, then one read; a reply lacking either "E+" or a
            // comma falls through to return 0.
            for (i = 0; i < 1; i++)
            {
                Thread.Sleep(600);
                outStr = PLCCom.Read();
                if (outStr != "")
                {
                    // bBusy is cleared as soon as any non-empty reply arrives, before parsing, so
                    // the success path needs no second clear.
                    bBusy = false;
                    if (outStr.Contains("E+") && outStr.Contains(","))
                    {
                        // The reply is "voltage,current". Example: "1.200E+01,3.4E+00" gives V=12.0
                        // and I=3.4.
                        a = outStr.IndexOf(",");
                        str2 = outStr.Substring(0, a);
                        *V = Convert.ToDouble(str2);
                        // Split takes only the text between the first and any second comma, so
                        // further fields are ignored.
                        str1 = outStr.Split(',')[1];
                        *I = Convert.ToDouble(str1);

                        return 1;
                    }
                }
            }
            bBusy = false;
            return 0;

        }
        #region IDisposable Support

        private void ReleaseManaged()
        {
        }
       
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The finally block makes PLCCom.Dispose run even if ReleaseManaged throws.
                try
                {
                    ReleaseManaged();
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
        #endregion
    }
}
