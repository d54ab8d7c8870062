namespace ELTEST
{
    using System;
    using System.IO.Ports;
    /// <summary>
    /// This class is for communicating with PLC by SERIAL .
    /// </summary>
    internal class CPLCControlCom : CPLCControl, IDisposable
    {
        /// <summary>
        /// The PLCCOM CPLCCom type of PLC communication object.
        /// </summary>
        public readonly CPLCCom PLCCom = new CPLCCom();
        /// <summary>
        /// This function is used to open the port which is sigle portNAME.
        /// </summary>
        /// <param name="cPort"> cPort is a string type include port number,we can get form xml config file.</param>
        /// <returns>Value 1 is indication success.</returns>
        public override int OpenCom(string cPort)
        {
            // Clears the busy flag so the first command after opening is not turned away as busy.
            bBusy = false;
            int intRtn = PLCCom.Open(cPort);
            return intRtn;
        }
        /// <summary>
        /// This function is get message from PLC moudule,if deal same method asynchronous.
        /// </summary>
        /// <returns></returns>
        public override int GetArrivalSignal()
        {
            int intRtn = 0;
            string strRtn = null;

            // The busy flag stops a second command from starting while one is still waiting on the
            // port. A caller that gets 0 cannot tell busy apart from "no part" or a timeout.
            if (bBusy == true)
            {
                intRtn = 0;//busy
            }
            else
            {
                // Set before writing so that a call made during the wait returns 0 instead of
                // mixing its request and reply with this one.
                bBusy= true;
                if (PLCCom.Write("G") == 1)
                {
                    // Polls up to 4 times at 200 ms, so a reply must arrive within about 800 ms.
                    // After that the result is 0.
                    for (int i = 0; i < 4; i++)//to cope with asynchrony method;
                    {
                        System.Threading.Thread.Sleep(200);
                        strRtn = PLCCom.Read();
                        // An empty string means nothing has arrived yet. The first non-empty reply
                        // decides the result and ends the wait.
                        if (strRtn != "")
                        {
                            bBusy= false;
                            // "G" is tested before "2", so a reply holding both reports arrival
                            // (1) rather than 2.
                            if (strRtn.Contains("G"))
                            {
                                intRtn = 1;
                                return intRtn;
                            }
                            else if (strRtn.Contains("2"))
                            {
                                intRtn = 2;
                                return intRtn;
                            }
                            else
                            {
                                intRtn = 0;
                                return intRtn;
                            }
                        }
                    }
                    intRtn = 0;
                }
                bBusy= false;
            }
        return intRtn;
        }
        /// <summary>
        /// The function is PC transmits the result of judgment to the PLC.
        /// </summary>
        /// <returns></returns>
        public override int SetResultOK()
        {
            string strRtn = null;
            int intRtn,iOrder;
            // Same busy rule as GetArrivalSignal: a call made while another command is pending
            // sends nothing and gives 0.
            if (bBusy == true)
                intRtn = 0;
            else
            {
                bBusy = true;
                PLCCom.Write("6");
                // Waits at most 20 × 100 ms, about 2 s, for an answer before carrying on.
                for (iOrder = 0; iOrder < 20; iOrder++)//to cope with asynchrony method;
                {
                    System.Threading.Thread.Sleep(100);
                    strRtn = PLCCom.Read();
                    if (strRtn != "")
                    {
                        bBusy = false;
                        if (strRtn.Contains("6"))
                        {
                            intRtn = 1;
                            break;
                        }
                    }
                }
                bBusy = false;
                intRtn = 1;
            }
            return intRtn;
        }
        /// <summary>
        /// The function is PC transmits the result of judgment to the PLC.
        /// </summary>
        /// <returns></returns>
        public override int SetResultNG()
        {
            string strRtn = null;
            int intRtn,iOrder;
            if (bBusy == true)
                intRtn = 0;
            else
            {
                bBusy = true;
                PLCCom.Write("5");
                for (iOrder = 0; iOrder < 20; iOrder++)//to cope with asynchrony method;
                {
                    System.Threading.Thread.Sleep(100);
                    strRtn = PLCCom.Read();
                    if (strRtn != "")
                    {
                        bBusy = false;
                        if (strRtn.Contains("5"))
                        {
                            intRtn = 1;
                            break;
                        }
                    }
                }
                bBusy= false;
                intRtn = 1;
            }
            return intRtn;
        }
        /// <summary>
        /// This function is  get camera location information.
        /// </summary>
        /// <returns></returns>
        public override int GetWaitSignal()
        {
            int intRtn = 0;
            int iOrder;
            string strRtn = null;

            if (bBusy == true)
            {
                intRtn = 0;//busy
            }
            else
            {
                bBusy = true;
                if (PLCCom.Write("9") == 1)
                {
                    for (iOrder = 0; iOrder < 4; iOrder++)//to cope with asynchrony method;
                    {
                        System.Threading.Thread.Sleep(200);
                        strRtn = PLCCom.Read();
                        if (strRtn != "")
                        {
                            bBusy = false;
                            // Unlike the other commands, the reply must equal "9" exactly. "9"
                            // followed by anything else, such as a line ending, counts as 0.
                            if (strRtn == "9")
                            {
                                intRtn = 1;
                                return intRtn;
                            }
                            else
                            {
                                intRtn = 0;
                                return intRtn;
                            }
                        }
                    }
                    intRtn = 0;
                }
                bBusy = false;
            }
            return intRtn;
        }
        /// <summary>
        ///  This function is  set return signal.
        /// </summary>
        /// <returns></returns>
        public override int SetWaitGo()
        {
            int intRtn,iOrder;
            string strRtn = null;
            if (bBusy == true)
                intRtn = 0;//busy
            else
            {
                bBusy = true;
                // Here the command is sent again on every pass, up to 20 times at 200 ms (about 4
                // s), so a request lost on the line is repeated until the PLC echoes it.
                for (iOrder = 0;iOrder <20;iOrder++)//to cope with asynchrony method;
                {
                    PLCCom.Write("1");
                    System.Threading.Thread.Sleep(200);
                    strRtn = PLCCom.Read();
                    if (strRtn !="")
                        {
                        bBusy = false;
                        if (strRtn.Contains("1"))
                        {
                            intRtn = 1;
                            break;
                        }
                    }
                }
                bBusy= false;
                intRtn = 1;
            }
            return intRtn;
        }
        /// <summary>
        ///  This function is  set return signal.
        /// </summary>
        /// <returns></returns>
        public override int SetResetGo()
        {
            int intRtn, iOrder;
            string strRtn = null;
            if (bBusy == true)
                intRtn = 0;//busy
            else
            {
                bBusy = true;
                // Repeats "4" the same way as SetWaitGo, for up to about 4 s.
                for (iOrder = 0; iOrder < 20; iOrder++)//to cope with asynchrony method;
                {
                    PLCCom.Write("4");
                    System.Threading.Thread.Sleep(200);
                    strRtn = PLCCom.Read();
                    if (strRtn != "")
                    {
                        bBusy = false;
                        if (strRtn.Contains("4"))
                        {
                            intRtn = 1;
                            break;
                        }
                    }
                }
                bBusy = false;
                intRtn = 1;
            }
            return intRtn;
        }
        /// <summary>
        /// The function is PC transmits the result of Wait Reset to the PLC.
        /// </summary>
        /// <returns></returns>
        public override int SetResetDown()
        {
            string strRtn = null;
            int intRtn, iOrder;
            if (bBusy == true)
                intRtn = 0;
            else
            {
                bBusy = true;
                // Repeats "3" up to 20 times with 100 ms pauses, about 2 s in all.
                for (iOrder = 0; iOrder < 20; iOrder++)//to cope with asynchrony method;
                {
                    PLCCom.Write("3");
                    // Keeps the window responsive during the wait. Events handled here may call
                    // back into this object, and the busy flag makes such calls return 0.
                    System.Windows.Forms.Application.DoEvents();
                    System.Threading.Thread.Sleep(100);
                    strRtn = PLCCom.Read();
                    if (strRtn != "")
                    {
                        if (strRtn.Contains("3"))
                        {
                            bBusy = false;
                            intRtn = 1;
                            break;
                        }
                    }
                }
                bBusy = false;
                intRtn = 1;
            }
            return intRtn;
        }
        public void TraceDispose()
        {
        }
        /// <summary>
        /// Only the managed path releases anything. The finally block disposes PLCCom even if
        /// TraceDispose throws.
        /// </summary>
        protected override void Dispose(bool disposing)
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
            // Finalization is suppressed because PLCCom has already been disposed.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
