using System;
using System.Threading;

namespace ELTEST
{ 
    /// <summary>
    /// Reads barcodes on a background loop; Com, BarCode and the stop flag are static, so all
    /// instances share one port and one last reading.
    /// </summary>
    class CBarCodeControl : IDisposable
    {
        public bool bBusy;
        public static bool bBCTerminat;
        public static CBarCodeCom Com;  
        public static string BarCode;
        public Thread BarCode_Thread;
        public CBarCodeControl()
        {
            // Com must exist before the thread starts, because the loop reads Com straight away.
            Com = new CBarCodeCom();
            Com.SpComm.PortName = "COM4";
            // The flag is cleared before the thread starts, so a reader made after an earlier one
            // was stopped does not stop at once.
            bBCTerminat = false;
            // A new thread is a foreground thread by default, so the process keeps running until
            // Stop sets bBCTerminat.
            BarCode_Thread = new Thread(new ThreadStart(BarCode_ThreadProc));
            BarCode_Thread.Start(); 
            BarCode = "";
        }
        public int OpenCom(string cPort) //打开串口
        {
            bBusy = false;
            int nRet = Com.Open(cPort);
            return nRet;
        }
        #region IDisposable Support
        /// <summary>
        /// 解构函数
        /// </summary>
        private void ReleaseManaged()
        {
            Com.Close();
            Com.Dispose();
        }
       
        /// <summary>
        /// Disposing ends the loop as Stop does, then releases the port.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                Stop();
                ReleaseManaged();
            }
        }
       public static void BarCode_ThreadProc()
        {
            string tmpBCRecBuf = "";
            // While the port is closed, it retries the last port named (COM4 until OpenCom names
            // another) every 200 ms.
            while (bBCTerminat == false)
            {
                if (Com.SpComm.IsOpen == false)  //是否打开串口
                {
                    Com.Open(Com.SpComm.PortName);
                    Thread.Sleep(200);
                }
                else
                {               //串口是否打开
                    tmpBCRecBuf = Com.Read();
                    // BarCode keeps the last non-empty reply without "ERROR"; this loop never
                    // clears it.
                    if (tmpBCRecBuf != null && tmpBCRecBuf != "" && tmpBCRecBuf.Contains("ERROR") != true)
                    {
                        BarCode = tmpBCRecBuf;
                    }
                    Thread.Sleep(50);
                }
            }
        }
        public int Stop()  //停止接收
        {
            // The loop is ended before the port is closed, so it cannot open the port again.
            bBCTerminat = true;
            BarCode_Thread.Join();
            Com.Close();
            return 0;

        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
